using System.Collections.Generic;

namespace PELROBEXDotNetCore
{
    /// <summary> PELROBEX constants we use in the .NET library </summary>
    public static class DALRINORConstants
    {

        /// <summary> Max character length for menu item names </summary>
        public const int MaxMenuNameLength = 255;

        /// <summary> Max length of a 'simple Windows string' for common string fields </summary>
        public const int MaxSingleLineStringFieldValue = 255;

        /// <summary> The bytes max for WYSIWYG fields </summary>
        public const int MaxWYSIWYGByteLength = 327675;

        /// <summary> Converts a raw number to an 'SCTTCommunicationProtocol_Interface.eTableID' </summary>
        public static TableID ConvertTableID(ulong rawTableID)
        {
            // Any value that is not a defined TableID member, or that does not fit in an int, maps
            // to INVALID_TABLE_ID rather than throwing.
            TableID convertedTableID = TableID.INVALID_TABLE_ID;
            // The range check comes first so the cast to int cannot wrap; a value above
            // int.MaxValue would otherwise turn negative before the lookup.
            if (rawTableID <= int.MaxValue && System.Enum.IsDefined(typeof(TableID), (int)rawTableID))
            {
                convertedTableID = (TableID)rawTableID;
            }
            return convertedTableID;
        }

        /// <summary> Converts a raw number to an 'SCTTCommunicationProtocol_Interface.eCmdStatus' </summary>
        public static CmdStatus ConvertCmdStatus(uint rawCmdStat)
        {
            // Unknown raw codes fall back to cmdStat_UnknownErr, so callers always get a failure
            // status rather than an undefined enum value.
            CmdStatus convertedCmdStatus = CmdStatus.cmdStat_UnknownErr;
            // The raw uint is passed unconverted, so Enum.IsDefined needs CmdStatus to have uint
            // as its underlying type, or it throws ArgumentException.
            if (System.Enum.IsDefined(typeof(CmdStatus), rawCmdStat))
            {
                convertedCmdStatus = (CmdStatus)rawCmdStat;
            }
            return convertedCmdStatus;
        }

        /// <summary> All of the successful command statuses </summary>
        public static readonly HashSet<CmdStatus> SuccessCmdStats = new HashSet<CmdStatus>
        {
            CmdStatus.cmdStat_OK,
            CmdStatus.cmdStatExtended_Created,
            CmdStatus.cmdStatExtended_PartialContent,
            CmdStatus.cmdStatExtended_AlreadyExists,
            CmdStatus.cmdStatExtended_Changed,
            CmdStatus.cmdStatExtended_NoChange
        };

        /// <summary> Checks the CmdStatus argument to verify if it was an 'OK' type of result </summary>
        public static bool IsSuccess(CmdStatus inStatus)
        {
            // Extended statuses such as Created or NoChange count as success alongside cmdStat_OK;
            // a status added to the enum is a failure until it is listed in SuccessCmdStats.
            return SuccessCmdStats.Contains(inStatus);
        }
    }
}
