/*
 * Shows a validation report. The shared report page reads the file named by Reports:Validation,
 * and Show hands the file's sections to the page and phrases the section titles with the server's
 * labels. Show returns the statuses of the invalid types, the links, the document type fields and
 * every mapped field of documents and requirements. The summary adds the message statuses to these
 * and shows the highest as the result.
 */
using System.Collections.Generic;
using System.Linq;
using BelveNor;
using Microsoft.Extensions.Configuration;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using ReqIFExchange.Pages.Shared;
using ReqIFExchange.Pages.ValidationReport.Models;

namespace ReqIFExchange.Pages.ValidationReport
{
    /// <summary>The validation report file that the settings name under Reports:Validation.</summary>
    public class DALRINORReqIFValidationReportFile : DALRINORReqIFReportFile
    {
        /// <summary>
        /// Each section starts empty, so a file that leaves one out gives an empty list and the
        /// Have* checks below read false instead of throwing.
        /// </summary>
        public List<DALRINORReqIFValidationReportInvalidMappedTypeModel> InvalidTypes { get; set; } = new List<DALRINORReqIFValidationReportInvalidMappedTypeModel>();
        public List<DALRINORReqIFValidationReportMappedFieldModel> DocumentTypeFields { get; set; } = new List<DALRINORReqIFValidationReportMappedFieldModel>();
        public List<DALRINORReqIFValidationReportMappedTypeModel> Documents { get; set; } = new List<DALRINORReqIFValidationReportMappedTypeModel>();
        public List<DALRINORReqIFValidationReportMappedTypeModel> Requirements { get; set; } = new List<DALRINORReqIFValidationReportMappedTypeModel>();
        public List<DALRINORReqIFValidationReportMappedLinkModel> Links { get; set; } = new List<DALRINORReqIFValidationReportMappedLinkModel>();
        public List<DALRINORReqIFValidationReportUnmappedTypeModel> UnmappedTypes { get; set; } = new List<DALRINORReqIFValidationReportUnmappedTypeModel>();
    }

    public class ValidationReportModel : DALRINORReqIFReportPageModel<DALRINORReqIFValidationReportFile>
    {
        public ValidationReportModel(CTTRPCComms comms, IConfiguration configuration) : base(comms, configuration, "Reports:Validation") { }

        public IList<DALRINORReqIFValidationReportInvalidMappedTypeModel> InvalidTypeMappings { get; private set; }
        public IList<DALRINORReqIFValidationReportMappedFieldModel> DocumentTypeMapping { get; private set; }
        public IList<DALRINORReqIFValidationReportMappedTypeModel> DocumentMappings { get; private set; }
        public IList<DALRINORReqIFValidationReportMappedTypeModel> RequirementMappings { get; private set; }
        public IList<DALRINORReqIFValidationReportMappedLinkModel> LinkMappings { get; private set; }
        public IList<DALRINORReqIFValidationReportUnmappedTypeModel> UnmappedTypes { get; private set; }
        public string DocumentMappingsLabel { get; private set; }
        public string DocumentTypeMappingLabel { get; private set; }
        public string DocumentMappingsDescription { get; private set; }
        public string RequirementMappingsLabel { get; private set; }

        /// <summary>
        /// These read lists that Show sets, so they hold only after OnGet has run Show; before that
        /// the lists are null.
        /// </summary>
        public bool HaveInvalidTypeMappings => InvalidTypeMappings.Count > 0;
        public bool HaveDocumentMappings => DocumentMappings.Count > 0;
        public bool HaveRequirementMappings => RequirementMappings.Count > 0;
        public bool HaveLinkMappings => LinkMappings.Count > 0;
        public bool HaveUnmappedTypes => UnmappedTypes.Count > 0;
        public bool HaveMessages => Messages.HaveData;
        /// <summary>
        /// True when any of the five lists checked above has rows; document type fields and
        /// messages are not counted here.
        /// </summary>
        public bool HaveAnyMappingData => HaveInvalidTypeMappings || HaveDocumentMappings || HaveRequirementMappings || HaveLinkMappings || HaveUnmappedTypes;

        protected override IEnumerable<DALRINORReqIFValidationReportImportStatus> Show(DALRINORReqIFValidationReportFile report, DALRINORFieldLabelLookup labels)
        {
            // The page shows the file's own lists; no copy is made.
            InvalidTypeMappings = report.InvalidTypes;
            DocumentTypeMapping = report.DocumentTypeFields;
            DocumentMappings = report.Documents;
            RequirementMappings = report.Requirements;
            LinkMappings = report.Links;
            UnmappedTypes = report.UnmappedTypes;
            DocumentMappingsLabel = labels.GetUpperCaseSingular(TableID.RequirementDocuments) + " Mappings";
            DocumentTypeMappingLabel = labels.GetUpperCaseSingular(TableID.RequirementDocuments) + " fields";
            // With the lower-case labels "document" and "requirements", this reads "Each ReqIF
            // specification below becomes one document, holding the requirements of the mappings
            // that follow."
            DocumentMappingsDescription = $"Each ReqIF specification below becomes one {labels.GetLowerCaseSingular(TableID.RequirementDocuments)}, holding the {labels.GetLowerCasePlural(TableID.Requirements)} of the mappings that follow.";
            RequirementMappingsLabel = labels.GetUpperCaseSingular(TableID.Requirements) + " Mappings";

            // Mapped types carry no status of their own, only their fields do, and unmapped types
            // add nothing. With no rows and no messages, the summary falls back to Success.
            return report.InvalidTypes.Select(t => t.ImportStatus)
                .Concat(report.Links.Select(l => l.ImportStatus))
                .Concat(report.DocumentTypeFields.Concat(report.Documents.Concat(report.Requirements).SelectMany(t => t.MappedFields)).Select(f => f.ImportStatus));
        }
    }
}
