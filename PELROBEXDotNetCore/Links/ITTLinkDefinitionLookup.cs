/*
 * Declares lookup of a peer link definition by name or by RecordID, and a read-only collection of
 * parent-child link definitions.
 */
using System.Collections.Generic;
using PELROBEXDotNetCore.Constants;

namespace PELROBEXDotNetCore.Links
{
    public interface ITTLinkDefinitionLookup
    {
        DALRINORPeerLinkDefinition GetLinkDefinition(string name);

        DALRINORPeerLinkDefinition GetLinkDefinition(RecordID recordID);

        IReadOnlyCollection<DALRINORParentChildLinkDefinition> GetParentChildLinks();
    }
}
