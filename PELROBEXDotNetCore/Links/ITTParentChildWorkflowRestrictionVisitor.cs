/*
 * Declares one Visit overload for parent and one for child workflow restrictions, both returning
 * TRETURN.
 */
namespace PELROBEXDotNetCore.Links
{
    public interface ITTParentChildWorkflowRestrictionVisitor<TRETURN>
    {
        TRETURN Visit( DALRINORParentWorkflowRestriction parentWorkflowRestriction );

        TRETURN Visit( DALRINORChildWorkflowRestriction childWorkflowRestriction );
    }
}
