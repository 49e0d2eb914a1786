using System.Collections.Generic;

namespace PELROBEXDotNetCore
{
    /// <summary> Identifies an PELROBEX 'type' that may be instantiated as an item </summary>
    public class DALRINORTypeIdentifier
    {
        /// <summary> Entity type </summary>
        public TableID EntityType { get; set; }

        /// <summary> Subtype ID, if applicable </summary>
        public Constants.RecordID SubtypeID { get; set; } = Constants.RecordID.NOT_SET_RECORD_ID;
        
        /// <summary> Subtype name, if applicable </summary>
        public string TypeDisplayName { get; set; } = string.Empty;

        /// <summary> Parameterless constructor </summary>
        public DALRINORTypeIdentifier()
        {
        }

        /// <summary> Constructor for targeting the root type of an entity </summary>
        public DALRINORTypeIdentifier(TableID entityType)
            : this(entityType, Constants.RecordID.NOT_SET_RECORD_ID, string.Empty)
        {
        }

        /// <summary> Constructor for subtype by ID </summary>
        public DALRINORTypeIdentifier(TableID entityType, Constants.RecordID subtypeID)
            : this(entityType, subtypeID, string.Empty)
        {
        }

        /// <summary> Constructor using all fields </summary>
        public DALRINORTypeIdentifier(TableID entityType, Constants.RecordID subtypeID, string typeName)
        {
            // The name is kept for display only and takes no part in equality or hashing.
            this.EntityType = entityType;
            this.SubtypeID = subtypeID;
            this.TypeDisplayName = typeName;
        }

        /// <summary>
        /// Null-safe; two null references compare equal.
        /// </summary>
        public static bool operator ==(DALRINORTypeIdentifier iD1, DALRINORTypeIdentifier iD2)
        {
            return EqualityComparer<DALRINORTypeIdentifier>.Default.Equals(iD1, iD2);
        }

        public static bool operator !=(DALRINORTypeIdentifier iD1, DALRINORTypeIdentifier iD2)
        {
            return !(iD1 == iD2);
        }

        /// <summary>
        /// Only EntityType and SubtypeID are compared, so types with different display names but
        /// the same IDs are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is DALRINORTypeIdentifier identifier &&
                   EntityType == identifier.EntityType &&
                   SubtypeID == identifier.SubtypeID;
        }

        /// <summary>
        /// Matches Equals by leaving out TypeDisplayName; since all members are settable, mutating
        /// a key already in a dictionary breaks its lookup.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1866357904;
            hashCode = (hashCode * -1521134295) + EntityType.GetHashCode();
            hashCode = (hashCode * -1521134295) + SubtypeID.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            // An empty name prints as "<No Name>", giving for example "<No Name>: Subtypes - 0".
            string actualTypeName = TypeDisplayName.Length > 0 ? TypeDisplayName : "<No Name>";
            return $"{actualTypeName}: {EntityType} - {SubtypeID}";
        }
    }
}
