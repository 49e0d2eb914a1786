using System.Collections.Generic;
using System.Linq;
using PELROBEXDotNetCore.Fields;

namespace PELROBEXDotNetCore.Security
{
    /// <summary> Identifies the security restrictions applicable for a field </summary>
    public class DALRINORFieldSecurity
    {
        /// <summary>
        /// Holds only the modes set explicitly; any mode missing here reads as DefaultRestriction.
        /// </summary>
        private readonly Dictionary<DALRINORFieldSecurityMode, DALRINORFieldSecurityRestriction> modeRestrictions = new Dictionary<DALRINORFieldSecurityMode, DALRINORFieldSecurityRestriction>();

        /// <summary>
        /// Fields with no explicit restriction are treated as fully editable.
        /// </summary>
        public const DALRINORFieldSecurityRestriction DefaultRestriction = DALRINORFieldSecurityRestriction.ReadWrite;

        /// <summary> Composite field identifier </summary>
        public DALRINORCompositeFieldIdentifier CompositeFieldIdentifier { get; set; }

        /// <summary> Entity table for this field </summary>
        public TableID EntityType
        {
            // Without a composite field identifier this gives INVALID_TABLE_ID rather than
            // throwing.
            get { return this.CompositeFieldIdentifier?.EntityType ?? TableID.INVALID_TABLE_ID; }
        }
        
        /// <summary> The inferred identifier for the type this security applies to based on the combination of the table and subtype.</summary>
        public DALRINORTypeIdentifier ParentTypeIdentifier
        {
            // A new object on every read; it equals others by entity and subtype, which makes it
            // usable as a dictionary key.
            get { return new DALRINORTypeIdentifier(this.EntityType, this.SubType); }
        }
        
        /// <summary> Subtype restriction </summary>
        public Constants.RecordID SubType { get; set; } = Constants.RecordID.NOT_SET_RECORD_ID;

        /// <summary>
        /// Dictionary.Add throws if this mode is already set; MergeRestrictions is the way to
        /// overwrite one.
        /// </summary>
        public void SetRestriction(DALRINORFieldSecurityMode mode, DALRINORFieldSecurityRestriction restriction)
        {
            modeRestrictions.Add(mode, restriction);
        }

        /// <summary> Merges the provided restriction in, overriding the current values in this object. </summary>
        public void MergeRestrictions(DALRINORFieldSecurity fieldSecurity)
        {
            // Replaces existing restrictions with specified conditions from the incoming argument
            foreach (var kvp in fieldSecurity.modeRestrictions)
            {
                // Incoming entries win; modes present only in this object are kept.
                this.modeRestrictions[kvp.Key] = kvp.Value;
            }
        }

        /// <summary>
        /// A mode that was never set returns ReadWrite.
        /// </summary>
        public DALRINORFieldSecurityRestriction GetRestriction(DALRINORFieldSecurityMode mode)
        {
            if (!modeRestrictions.TryGetValue(mode, out DALRINORFieldSecurityRestriction restriction))
            {
                restriction = DefaultRestriction;
            }
            return restriction;
        }

        public override string ToString()
        {
            // Example: "<field> - [mode1: ViewOnly],[mode2: ReadWrite]".
            return $"{CompositeFieldIdentifier} - {string.Join(",", modeRestrictions.Select(x => $"[{x.Key}: {x.Value}]"))}";
        }
    }
}
