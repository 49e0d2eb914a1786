/*
 * Declares a generic visitor over the concrete field definition kinds, with one Visit overload per
 * kind, each returning the caller-chosen TRETURN.
 */
namespace PELROBEXDotNetCore.Fields
{
    public interface ITTFieldDefinitionVisitor<TRETURN>
    {
        /// <summary>
        /// A TRETURN value the visitor exposes without visiting any field.
        /// </summary>
        TRETURN DefaultReturn { get; }

        /// <summary>
        /// C# picks among these overloads at compile time from the argument's static type.
        /// </summary>
        TRETURN Visit(DALRINORFieldDefinitionBoolean booleanField);
        TRETURN Visit(DALRINORFieldDefinitionCalculated calculatedField);
        TRETURN Visit(DALRINORFieldDefinitionDate dateField);
        TRETURN Visit(DALRINORFieldDefinitionInteger integerField);
        TRETURN Visit(DALRINORFieldDefinitionMenu menuField);
        TRETURN Visit(DALRINORFieldDefinitionUserCustomerMenu userCustomerField);
        TRETURN Visit(DALRINORFieldDefinitionReal realField);
        TRETURN Visit(DALRINORFieldDefinitionMultiLineString stringField);
        TRETURN Visit(DALRINORFieldDefinitionSingleLineString stringField);
        TRETURN Visit(DALRINORFieldDefinitionStateAttribute stateField);
    }
}
