using System.Collections.Generic;

namespace PELROBEXDotNetCore.Constants
{
    /// <summary>
    /// Wraps a uint record ID; a default instance holds INVALID_RECORD_ID, not zero.
    /// </summary>
    public class RecordID
    {
        public const uint NOT_SET_RECORD_ID = 0;
        public const uint INVALID_RECORD_ID = 0xffffffff;
        public const uint USER_CONFIG_ID    = 0xfffffffd;
        public const uint BLANK_RECORD_ID   = 0xfffffffc;
        public const uint SYSTEM_RECORD_ID  = 0xfffffffb;
        /// <summary>
        /// Equals MAX_RECORD_ID, so it is not accepted by IsValidRecordID.
        /// </summary>
        public const uint DBUSER_SPELLCHECK_RECORD_ID = 0x7fffffff;
        public const uint ALL_RECORD_ID     = 0xfffffff7;
        public const uint ALL_SUBTYPES_RECORD_ID = 0x7ffffffd;
        public const uint MAINT_CONFLICT_ID = 0xfffffffa;
        public const uint NOMAINT_CONFLICT_ID = 0xfffffff9;
        public const uint MIN_RECORD_ID = 1;
        public const uint MAX_RECORD_ID = 0x7fffffff;

        /// <summary>
        /// Defaults to the invalid marker so an unassigned ID is not mistaken for a real record.
        /// </summary>
        public uint ID { get; set; } = INVALID_RECORD_ID;

        public RecordID() { }

        public RecordID(uint inRecordID)
        {
            ID = inRecordID;
        }

        public RecordID(RecordID inRecordID)
        {
            // Copies the value only; a null argument throws NullReferenceException through the
            // implicit conversion.
            ID = inRecordID;
        }

        /// <summary>
        /// Operator overload for casting to a RecordID from an int.
        /// </summary>
        public static explicit operator RecordID(int inRecordID)
        {
            // Negative ints wrap to large uint values, e.g. -1 becomes 0xffffffff, the invalid ID.
            return new RecordID((uint)inRecordID);
        }

        /// <summary>
        /// Operator overload for casting to an int from a RecordID.
        /// </summary>
        public static explicit operator int(RecordID recordID)
        {
            // IDs above int.MaxValue come out negative.
            return (int)recordID.ID;
        }

        /// <summary>
        /// Operator overload for casting to an uint from a RecordID.
        /// </summary>
        public static implicit operator uint(RecordID recordID)
        {
            // Throws NullReferenceException for a null RecordID.
            return recordID.ID;
        }

        /// <summary>
        /// Operator overload for casting to a RecordID from a uint.
        /// </summary>
        public static implicit operator RecordID(uint inRecordID)
        {
            return new RecordID(inRecordID);
        }

        /// <summary>
        /// Operator overload for testing equality.
        /// </summary>
        public static bool operator ==(RecordID iD1, RecordID iD2)
        {
            // Goes through Equals, so two nulls compare equal and null never equals a non-null ID.
            return EqualityComparer<RecordID>.Default.Equals(iD1, iD2);
        }

        /// <summary>
        /// Operator overload for testing inequality.
        /// </summary>
        public static bool operator !=(RecordID iD1, RecordID iD2)
        {
            return !(iD1 == iD2);
        }

        /// <summary>
        /// Determines if a record ID is a new database record ID or a configuration
        /// record ID.  New database record IDs are assigned to non-configuration type
        /// records, such as defects, releases, users, and folders.  All other records
        /// that have system defined record IDs will be considered as configuration type
        /// records.
        /// </summary>
        /// <param name="inRecordID">The record ID to check for new database status.</param>
        /// <returns>True if the record ID is a new database record, false otherwise.</returns>
        public static bool IsNewDBRecordID(ulong inRecordID)
        {
            // Values above 0x7fffffff, including the reserved markers, count as new-database IDs.
            return inRecordID > MAX_RECORD_ID;
        }

        public static bool IsValidRecordID(RecordID inRecordID)
        {
            // Valid range is 1 to 0x7ffffffe; the upper bound is exclusive, so MAX_RECORD_ID
            // itself is rejected. Null is invalid.
            return inRecordID != null && inRecordID >= MIN_RECORD_ID && inRecordID < MAX_RECORD_ID;
        }

        /// <summary>
        /// Determines if the record ID is a new database record ID or a configuration
        /// record ID.  New database record IDs are assigned to non-configuration type
        /// records, such as defects, releases, users, and folders.  All other records
        /// that have system defined record IDs will be considered as configuration type
        /// records.
        /// </summary>
        /// <returns>True if the record ID is a new database record, false otherwise.</returns>
        public bool IsNewDBRecordID()
        {
            return IsNewDBRecordID(ID);
        }

        public bool IsValidRecordID()
        {
            return IsValidRecordID(this);
        }

        /// <summary>
        /// Converts the ID to a string
        /// </summary>
        public override string ToString()
        {
            return ID.ToString();
        }

        public override bool Equals(object obj)
        {
            // Value equality, matching the == operator and GetHashCode.
            return obj is RecordID iD && ID == iD.ID;
        }

        public override int GetHashCode()
        {
            return 1213502048 + ID.GetHashCode();
        }
    }
}
