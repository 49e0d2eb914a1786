/*
 * Holds a requirement type's editable name, description, prefix, suffix and Active flag, which
 * defaults to true, around a record ID fixed at construction.
 */
namespace PELROBEXDotNetCore.RM
{
    public class DALRINORRequirementType
    {
        private readonly Constants.RecordID recordID;

        public bool Active { get; set; } = true;

        public DALRINORRequirementType(Constants.RecordID recordID, string name)
        {
            this.recordID = recordID;
            Name = name;
        }

        public DALRINORTypeIdentifier Identifier
        {
            // Built fresh on each read under TableID.Subtypes; its equality uses only the entity
            // type and this record ID, not Name.
            get { return new DALRINORTypeIdentifier(TableID.Subtypes, this.recordID, Name); }
        }

        public string Name { get; set; }
        public string Description { get; set; }

        public string Prefix { get; set; }
        public string Suffix { get; set; }
    }
}
