/*
 * Holds the status scale of a ReqIF validation, the row types that the validation report file is
 * read into, and the word shown for each status. The rows that can fail carry an ImportStatus. The
 * validation page gathers those statuses, and the summary takes the highest as the report's
 * result.
 */
using System.Collections.Generic;
using System.Linq;

namespace ReqIFExchange.Pages.ValidationReport.Models
{
    /// <summary>Listed from best to worst, so the worst of several is their maximum.</summary>
    public enum DALRINORReqIFValidationReportImportStatus
    {
        /// <summary>
        /// Value 0, so a row whose JSON leaves its status out reads as Success.
        /// </summary>
        Success,
        Warning,
        Failed,
        CriticalError
    }

    public class DALRINORReqIFValidationReportMappedFieldModel
    {
        public DALRINORReqIFValidationReportImportStatus ImportStatus { get; set; }
        public string ReqIfField { get; set; }
        public string PELROBEXField { get; set; }
        /// <summary>
        /// Lists start empty, so a file that omits them still gives empty lists.
        /// </summary>
        public List<string> Messages { get; set; } = new List<string>();
        public List<string> NewDropdownFieldValues { get; set; } = new List<string>();
    }

    /// <summary>A ReqIF type mapped to a type of the server, with its field mappings.</summary>
    public class DALRINORReqIFValidationReportMappedTypeModel
    {
        public string ReqIFType { get; set; }
        public string PELROBEXType { get; set; }
        public int Items { get; set; }
        public List<DALRINORReqIFValidationReportMappedFieldModel> MappedFields { get; set; } = new List<DALRINORReqIFValidationReportMappedFieldModel>();
        public List<string> UnmappedFields { get; set; } = new List<string>();

        /// <summary>
        /// Reads as, for example, "Heading → Chapter": the ReqIF type, then the server type.
        /// </summary>
        public string Header => $"{ReqIFType} → {PELROBEXType}";
        /// <summary>
        /// Singular only for exactly 1: 0 gives "0 items" and 3 gives "3 items".
        /// </summary>
        public string ItemCount => Items == 1 ? "1 item" : $"{Items} items";
        public bool HaveMappedFields => MappedFields.Count > 0;
        public bool HaveUnmappedFields => UnmappedFields.Count > 0;
    }

    public class DALRINORReqIFValidationReportInvalidMappedTypeModel
    {
        public DALRINORReqIFValidationReportImportStatus ImportStatus { get; set; }
        public string ItemType { get; set; }
        public string ReqIFType { get; set; }
        public string PELROBEXType { get; set; }
        public List<string> Messages { get; set; } = new List<string>();
    }

    public class DALRINORReqIFValidationReportMappedLinkModel
    {
        public DALRINORReqIFValidationReportImportStatus ImportStatus { get; set; }
        public string ReqIFType { get; set; }
        public string PELROBEXType { get; set; }
        public List<string> Messages { get; set; } = new List<string>();
    }

    /// <summary>
    /// Carries no status, so unmapped types never change the report's result.
    /// </summary>
    public class DALRINORReqIFValidationReportUnmappedTypeModel
    {
        public string ItemType { get; set; }
        public string ReqIFType { get; set; }
        public int ItemCount { get; set; }
    }
}

namespace ReqIFExchange.Pages.ValidationReport.Utils
{
    using ReqIFExchange.Pages.ValidationReport.Models;

    public static class DALRINORReqIFValidationReportImportStatusUtil
    {
        /// <summary>
        /// Gives the text of the summary's Result row.
        /// </summary>
        public static string GetImportStatusText(DALRINORReqIFValidationReportImportStatus status)
        {
            switch (status)
            {
                case DALRINORReqIFValidationReportImportStatus.Success: return "Success";
                case DALRINORReqIFValidationReportImportStatus.Warning: return "Warning";
                case DALRINORReqIFValidationReportImportStatus.Failed: return "Failed";
                // Covers CriticalError and any other value not named above.
                default: return "Critical error";
            }
        }
    }
}
