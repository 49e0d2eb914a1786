/*
 * Two settable flags for peer-link workflow ordering, with no other behavior.
 */
namespace PELROBEXDotNetCore.Links
{
    public class DALRINORPeerWorkflowRestriction
    {
        public bool PeersMustCloseInOrder { get; set; }

        public bool PeersMustReopenInInverseOrder { get; set; }
    }
}
