using System;
using System.Collections.Generic;
using System.Linq;

namespace PELROBEXDotNetCore.Links
{
    /// <summary> Group of classes used to express the PELROBEX link definition configuration. </summary>
    /// <remarks> Collapses both parent/child link definitions and peer link definitions.
    /// For the sake of uniformity most properties are defined only once in a base type. </remarks>
    public class DALRINORLinkDefinitionLookup : ITTLinkDefinitionLookup
    {
        /// <summary> All the types of links </summary>
        private readonly List<DALRINORPeerLinkDefinition> linkDefinitions;

        /// <summary> Mapping of link definition name to element </summary>
        private readonly Dictionary<string, DALRINORPeerLinkDefinition> nameIndex = new Dictionary<string, DALRINORPeerLinkDefinition>(StringComparer.OrdinalIgnoreCase);

        /// <summary> Mapping of identifier to element </summary>
        private readonly Dictionary<Constants.RecordID, DALRINORPeerLinkDefinition> idIndex = new Dictionary<Constants.RecordID, DALRINORPeerLinkDefinition>();

        /// <summary>
        /// Indexes the list once; later edits to the passed list do not update the indexes.
        /// </summary>
        public DALRINORLinkDefinitionLookup(List<DALRINORPeerLinkDefinition> linkDefinitions)
        {
            this.linkDefinitions = linkDefinitions ?? throw new ArgumentNullException("linkDefinitions");

            Reindex();
        }

        /// <summary> Gets a link by name </summary>
        public DALRINORPeerLinkDefinition GetLinkDefinition(string name)
        {
            DALRINORPeerLinkDefinition retVal = null;

            // A null or blank name returns null without touching the index.
            if (!string.IsNullOrWhiteSpace(name))
            {
                // Case-insensitive, per the index comparer.
                nameIndex.TryGetValue(name, out retVal);
            }

            return retVal;
        }

        /// <summary> Gets a link by ID </summary>
        public DALRINORPeerLinkDefinition GetLinkDefinition(Constants.RecordID recordID)
        {
            idIndex.TryGetValue(recordID, out DALRINORPeerLinkDefinition retVal);
            return retVal;
        }

        public IReadOnlyCollection<DALRINORParentChildLinkDefinition> GetParentChildLinks()
        {
            // A new list each call, holding only the parent/child definitions.
            return linkDefinitions.OfType<DALRINORParentChildLinkDefinition>().ToList();
        }

        private void Reindex()
        {
            nameIndex.Clear();
            idIndex.Clear();
            foreach (var definition in linkDefinitions)
            {
                // Names that differ only in case count as duplicates and throw, as do repeated
                // IDs.
                nameIndex.Add(definition.Name, definition);
                idIndex.Add(definition.Identifier.SubtypeID, definition);
            }
        }
    }
}
