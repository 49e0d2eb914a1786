/*
 * Describes a named peer link type: its identifier in the LinkDefinition table, the item types it
 * may join, a workflow restriction, comment and suspect flags, and an optional item cap. The
 * supported-type set starts with every LinkableTypes value, and the remove and reset methods
 * refuse to leave it empty.
 */
using System;
using System.Collections.Generic;

namespace PELROBEXDotNetCore.Links
{
    public class DALRINORPeerLinkDefinition
    {
        public string Name { get; set; }
        public DALRINORTypeIdentifier Identifier { get; private set; }

        public string Description { get; set; } = string.Empty;

        public DALRINORPeerLinkDefinition(string name, Constants.RecordID id)
        {
            this.Name = name;
            // The identifier takes the name once, so setting Name later does not change it.
            this.Identifier = new DALRINORTypeIdentifier(TableID.LinkDefinition, id, name);

            // supportedTypes already exists here, because field initializers run before the
            // constructor body.
            foreach (LinkableTypes type in Enum.GetValues(typeof(LinkableTypes)))
            {
                supportedTypes.Add(type);
            }
        }

        private readonly ISet<LinkableTypes> supportedTypes = new HashSet<LinkableTypes>();

        /// <summary>
        /// Returns a copy, so changing the returned set leaves the definition unchanged; edit the
        /// set through the methods below.
        /// </summary>
        public ISet<LinkableTypes> SupportedTypes => new HashSet<LinkableTypes>(this.supportedTypes);

        public DALRINORPeerWorkflowRestriction PeerWorkflowRestriction { get; set; } = new DALRINORPeerWorkflowRestriction();

        public bool RequiresComment { get; set; }

        public bool AllowMarkingDependentsSuspect { get; set; }

        /// <summary>
        /// A MaxItems of 0 means no limit; a value of 3 makes HasItemLimit true.
        /// </summary>
        public bool HasItemLimit => MaxItems != 0;
        public uint MaxItems { get; set; }

        public virtual bool SupportsType(LinkableTypes type)
        {
            return this.supportedTypes.Contains(type);
        }

        public virtual void AddSupportedType(LinkableTypes newType)
        {
            this.supportedTypes.Add(newType);
        }

        public virtual void ResetSupportedTypes(ISet<LinkableTypes> types)
        {
            // The check runs before Clear, so an empty set throws and the current types are kept.
            if (types.Count < 1)
            {
                throw new ArgumentException($"'{this.Name}' link definition must have at least one supported type.");
            }

            this.supportedTypes.Clear();
            foreach (var type in types)
            {
                AddSupportedType(type);
            }
        }

        public virtual void RemoveSupportedType(LinkableTypes typeToRemove)
        {
            // Throws only when the type is the last one left; removing a type that is not in the
            // set does nothing.
            if (this.supportedTypes.Count == 1 && this.supportedTypes.Contains(typeToRemove))
            {
                throw new ArgumentException($"'{this.Name}' link definition must have at least one supported type.");
            }

            this.supportedTypes.Remove(typeToRemove);
        }

        public enum LinkableTypes
        {
            Defects,
            TestCases,
            TestRuns,
            Requirements,
            Documents
        }
    }
}
