/*
 * Holds two child-side parent/child workflow flags; Accept passes this instance to the visitor's
 * Visit overload and returns its result.
 */
namespace PELROBEXDotNetCore.Links
{
    public class DALRINORChildWorkflowRestriction : ITTParentChildWorkflowRestriction
    {
        public bool OpenParentPreventsClosingChild { get; set; }

        public bool ClosedChildPreventsParentReopen { get; set; }

        public TRETURN Accept<TRETURN>(ITTParentChildWorkflowRestrictionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
