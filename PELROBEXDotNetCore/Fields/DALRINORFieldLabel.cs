/*
 * Holds one label text for a field code, together with its original value, a description and an
 * item identifier; ToString yields the current value.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldLabel
    {
        /// <summary>
        /// The third argument is the original value and the fourth is the current one, which
        /// becomes Value.
        /// </summary>
        public DALRINORFieldLabel(DALRINORItemIdentifier identifier,
            DALRINORFieldCode fieldCode,
            string originalValue,
            string currentValue,
            string description)
        {
            this.Value = currentValue;
            this.OriginalValue = originalValue;
            this.Description = description;
            this.FieldCode = fieldCode;
            this.Identifier = identifier;
        }

        public string Value { get; private set; }
        public string OriginalValue { get; private set; }

        public string Description { get; private set; }

        public DALRINORFieldCode FieldCode { get; private set; }
        public DALRINORItemIdentifier Identifier { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
