/*
 * Accept passes a restriction to a visitor, returning the visitor's result type.
 */
namespace PELROBEXDotNetCore.Links
{
    public interface ITTParentChildWorkflowRestriction
    {
        TRETURN Accept<TRETURN>( ITTParentChildWorkflowRestrictionVisitor<TRETURN> visitor );
    }
}
