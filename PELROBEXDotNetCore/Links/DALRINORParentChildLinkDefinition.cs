/*
 * Extends the peer link definition with separate sets of allowed parent and child item types, both
 * seeded with every LinkableTypes value. The Add methods also register each type with the base
 * through AddSupportedType. The public set properties return copies, so the sets change only
 * through the methods here. SupportsType combines the base check with both sets.
 */
using System;
using System.Collections.Generic;

namespace PELROBEXDotNetCore.Links
{
    public class DALRINORParentChildLinkDefinition : DALRINORPeerLinkDefinition
    {
        private readonly ISet<LinkableTypes> allowedParentTypes = new HashSet<LinkableTypes>();
        private readonly ISet<LinkableTypes> allowedChildTypes = new HashSet<LinkableTypes>();

        public DALRINORParentChildLinkDefinition(string name, Constants.RecordID id)
            : base(name, id)
        {
            // Enum.GetValues yields every defined value, so a new definition permits all types on
            // both sides until it is narrowed.
            foreach (LinkableTypes type in Enum.GetValues(typeof(LinkableTypes)))
            {
                allowedParentTypes.Add(type);
                allowedChildTypes.Add(type);
            }
        }

        /// <summary> Allowed parent types </summary>
        public ISet<LinkableTypes> AllowedParentTypes
        {
            // Builds a new HashSet on each read; editing the returned set does not change this
            // definition.
            get { return new HashSet<LinkableTypes>(this.allowedParentTypes); }
        }

        /// <summary> Allowed child types </summary>
        public ISet<LinkableTypes> AllowedChildTypes
        {
            get { return new HashSet<LinkableTypes>(this.allowedChildTypes); }
        }

        /// <summary> Class that holds logic for parent/child workflow restrictions (which parent/child that restricts creation, etc) </summary>
        public ITTParentChildWorkflowRestriction ParentChildWorkflowRestriction { get; set; }

        public override void ResetSupportedTypes(ISet<LinkableTypes> types)
        {
            base.ResetSupportedTypes(types);

            // Both sets are rebuilt from the same input, so after a reset the allowed parent and
            // child sets are equal.
            allowedParentTypes.Clear();
            allowedChildTypes.Clear();
            foreach (LinkableTypes newType in types)
            {
                this.AddAllowedParentType(newType);
                this.AddAllowedChildType(newType);
            }
        }

        public override void RemoveSupportedType(LinkableTypes typeToRemove)
        {
            // Removed from both sets before the base call; this path does not apply the one-type
            // minimum that the RemoveAllowed methods enforce.
            this.allowedParentTypes.Remove(typeToRemove);
            this.allowedChildTypes.Remove(typeToRemove);
            base.RemoveSupportedType(typeToRemove);
        }

        public void SetAllowedParentTypes(ISet<LinkableTypes> newTypes)
        {
            allowedParentTypes.Clear();
            foreach (LinkableTypes newType in newTypes)
            {
                AddAllowedParentType(newType);
            }
        }

        public void AddAllowedParentType(LinkableTypes newType)
        {
            // Registering with the base first means any allowed parent type is also added as a
            // supported type.
            AddSupportedType(newType);
            allowedParentTypes.Add(newType);
        }

        public void RemoveAllowedParentType(LinkableTypes typeToRemove)
        {
            // Throws only when the set holds exactly this one type; removing an absent type, or
            // removing from a larger set, just calls Remove, which does nothing if the type is
            // absent.
            if (this.allowedParentTypes.Count == 1 && this.allowedParentTypes.Contains(typeToRemove))
            {
                throw new System.ArgumentException("The '" + this.Name + "' parent/child link definition must have at least one allowed parent item type.");
            }

            allowedParentTypes.Remove(typeToRemove);
        }

        public void SetAllowedChildTypes(ISet<LinkableTypes> newTypes)
        {
            allowedChildTypes.Clear();
            foreach (LinkableTypes newType in newTypes)
            {
                AddAllowedChildType(newType);
            }
        }

        public void AddAllowedChildType(LinkableTypes newType)
        {
            AddSupportedType(newType);
            allowedChildTypes.Add(newType);
        }

        public void RemoveAllowedChildType(LinkableTypes typeToRemove)
        {
            // Same last-member guard as for parents, applied to the child set.
            if (this.allowedChildTypes.Count == 1 && this.allowedChildTypes.Contains(typeToRemove))
            {
                throw new System.ArgumentException("The '" + this.Name + "' parent/child link definition must have at least one allowed child item type.");
            }

            allowedChildTypes.Remove(typeToRemove);
        }

        public override bool SupportsType(LinkableTypes type)
        {
            bool retVal = base.SupportsType(type);
            if (retVal)
            {
                // Each property read builds a copy; an empty set skips its check, otherwise the
                // type must be listed.
                if (this.AllowedChildTypes.Count > 0)
                {
                    retVal = this.AllowedChildTypes.Contains(type);
                }
            }

            if (retVal)
            {
                if (this.AllowedParentTypes.Count > 0)
                {
                    // Example: parents {A}, children {A, B}, and the base supports both: A passes
                    // both checks, but B fails here because it is not an allowed parent.
                    retVal = this.AllowedParentTypes.Contains(type);
                }
            }

            return retVal;
        }
    }
}
