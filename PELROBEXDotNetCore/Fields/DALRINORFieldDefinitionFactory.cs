/*
 * Declares a class whose only member is a parameterless constructor.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionFactory
    {
        public DALRINORFieldDefinitionFactory()
        {
        }
    }
}
