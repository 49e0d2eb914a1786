using System.Collections.Generic;

namespace PELROBEXDotNetCore
{
    /// <summary> Identifies an item in PELROBEX </summary>
    public class DALRINORItemIdentifier
    {
        /// <summary> Parameterless constructor </summary>
        public DALRINORItemIdentifier()
            : this(TableID.INVALID_TABLE_ID, Constants.RecordID.NOT_SET_RECORD_ID, Constants.RecordID.NOT_SET_RECORD_ID)
        {
        }

        /// <summary> Constructs an PELROBEX item identifier </summary>
        public DALRINORItemIdentifier(TableID entityType)
            : this(entityType, Constants.RecordID.NOT_SET_RECORD_ID, Constants.RecordID.NOT_SET_RECORD_ID)
        {
        }

        /// <summary> Constructs an PELROBEX item identifier </summary>
        public DALRINORItemIdentifier(TableID entityType, Constants.RecordID recordID)
            : this(entityType, recordID, Constants.RecordID.NOT_SET_RECORD_ID)
        {
        }

        /// <summary> Constructs an PELROBEX item identifier </summary>
        public DALRINORItemIdentifier(TableID entityType, Constants.RecordID recordID, Constants.RecordID subtypeID)
            : this(new DALRINORTypeIdentifier(entityType, subtypeID), recordID)
        {
        }

        /// <summary> Constructs a DALRINOR item identifier using an element identifier </summary>
        public DALRINORItemIdentifier(DALRINORTypeIdentifier typeIdentifier, Constants.RecordID recordID)
        {
            // The type identifier instance is stored as given, not copied, so setting EntityType
            // or SubtypeID here also changes it for any other holder of that object.
            TypeIdentifier = typeIdentifier;
            RecordID = recordID;
        }

        /// <summary> Element identifier for this item </summary>
        public DALRINORTypeIdentifier TypeIdentifier { get; } = new DALRINORTypeIdentifier();

        /// <summary>
        /// Forwards to TypeIdentifier, so setting it changes that shared object.
        /// </summary>
        public TableID EntityType
        {
            get => TypeIdentifier.EntityType;
            set => TypeIdentifier.EntityType = value;
        }

        /// <summary>
        /// Forwards to TypeIdentifier; zero is the value used when no subtype applies.
        /// </summary>
        public Constants.RecordID SubtypeID
        {
            get => TypeIdentifier.SubtypeID;
            set => TypeIdentifier.SubtypeID = value;
        }

        public Constants.RecordID RecordID { get; set; }

        /// <summary>
        /// Goes through the default comparer, so two nulls compare equal and null against non-null
        /// compares unequal without throwing.
        /// </summary>
        public static bool operator ==(DALRINORItemIdentifier identifier1, DALRINORItemIdentifier identifier2)
        {
            return EqualityComparer<DALRINORItemIdentifier>.Default.Equals(identifier1, identifier2);
        }

        public static bool operator !=(DALRINORItemIdentifier identifier1, DALRINORItemIdentifier identifier2)
        {
            return !(identifier1 == identifier2);
        }

        /// <summary>
        /// Equal when type identifier and record ID match; the type display name is ignored because
        /// DALRINORTypeIdentifier equality skips it.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is DALRINORItemIdentifier identifier &&
                   EqualityComparer<DALRINORTypeIdentifier>.Default.Equals(TypeIdentifier, identifier.TypeIdentifier) &&
                   EqualityComparer<Constants.RecordID>.Default.Equals(RecordID, identifier.RecordID);
        }

        /// <summary>
        /// Built from the same two members Equals uses, so equal identifiers always hash alike;
        /// changing a member after adding to a dictionary or set makes it unfindable.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = -1308159209;
            hashCode = (hashCode * -1521134295) + EqualityComparer<DALRINORTypeIdentifier>.Default.GetHashCode(TypeIdentifier);
            hashCode = (hashCode * -1521134295) + EqualityComparer<Constants.RecordID>.Default.GetHashCode(RecordID);
            return hashCode;
        }

        /// <summary>
        /// Example: "&lt;No Name&gt;: Subtypes - 0 - 42" for an unnamed type with record ID 42.
        /// </summary>
        public override string ToString()
        {
            return $"{this.TypeIdentifier} - {this.RecordID}";
        }
    }
}
