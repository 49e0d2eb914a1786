/*
 * Provides a visitor base class whose Visit overloads all return DefaultReturn, so a subclass
 * writes only the cases it needs. Each field's Accept picks the overload for its own class. A
 * visitor that overrides only the SingleLineString overload therefore still gets DefaultReturn for
 * integer and real fields.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionVisitor<TRETURN> : ITTFieldDefinitionVisitor<TRETURN>
    {
        /// <summary>
        /// Until set, this holds default(TRETURN), such as null for a reference type or false for
        /// bool.
        /// </summary>
        public TRETURN DefaultReturn { get; set; }

        public virtual TRETURN Visit(DALRINORFieldDefinitionBoolean booleanField)
        {
            return this.DefaultReturn;
        }

        public virtual TRETURN Visit(DALRINORFieldDefinitionCalculated calculatedField)
        {
            return this.DefaultReturn;
        }
        public virtual TRETURN Visit(DALRINORFieldDefinitionDate dateField)
        {
            return this.DefaultReturn;
        }
        public virtual TRETURN Visit(DALRINORFieldDefinitionMenu menuField)
        {
            return this.DefaultReturn;
        }
        public TRETURN Visit(DALRINORFieldDefinitionUserCustomerMenu userCustomerField)
        {
            return this.DefaultReturn;
        }
        public virtual TRETURN Visit(DALRINORFieldDefinitionMultiLineString stringField)
        {
            return this.DefaultReturn;
        }
        public virtual TRETURN Visit(DALRINORFieldDefinitionSingleLineString stringField)
        {
            return this.DefaultReturn;
        }
        public virtual TRETURN Visit(DALRINORFieldDefinitionStateAttribute stateField)
        {
            return this.DefaultReturn;
        }
        public virtual TRETURN Visit(DALRINORFieldDefinitionInteger integerField)
        {
            return this.DefaultReturn;
        }
        public virtual TRETURN Visit(DALRINORFieldDefinitionReal realField)
        {
            return this.DefaultReturn;
        }
    }
}
