/*
 * Parent-side counterpart of the child restriction: two flags, and Accept hands this instance to
 * the visitor's matching Visit overload.
 */
namespace PELROBEXDotNetCore.Links
{
    public class DALRINORParentWorkflowRestriction : ITTParentChildWorkflowRestriction
    {
        public bool OpenChildPreventsClosingParent { get; set; }
        
        public bool ClosedParentPreventsChildReopen { get; set; }

        public TRETURN Accept<TRETURN>(ITTParentChildWorkflowRestrictionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
