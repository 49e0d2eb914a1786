/*
 * Gives the import result page its file type and the table of counts it shows. The shared report
 * page reads the file that Reports:ImportResult names and calls Show, which puts the three
 * imported counts beside the server's plural labels for their tables. Show returns no statuses, so
 * the summary's result is the worst status among the file's messages, or Success when there are
 * none.
 */
using System.Collections.Generic;
using System.Linq;
using BelveNor;
using Microsoft.Extensions.Configuration;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using ReqIFExchange.Pages.Shared;
using ReqIFExchange.Pages.ValidationReport.Models;

namespace ReqIFExchange.Pages.ImportResultReport
{
    /// <summary>The import result file that the settings name under Reports:ImportResult.</summary>
    public class DALRINORReqIFImportResultReportFile : DALRINORReqIFReportFile
    {
        /// <summary>
        /// Read from the report JSON by property name; a count the file leaves out stays 0.
        /// </summary>
        public int DocumentsImported { get; set; }
        public int RequirementsImported { get; set; }
        public int LinksImported { get; set; }
    }

    public class DALRINORReqIFImportResultReportCountTableModel
    {
        public string RequirementDocumentLabel { get; set; }
        public int RequirementDocumentCount { get; set; }
        public string RequirementLabel { get; set; }
        public int RequirementCount { get; set; }
        public string LinkLabel { get; set; }
        public int LinkCount { get; set; }
    }

    public class ImportResultReportModel : DALRINORReqIFReportPageModel<DALRINORReqIFImportResultReportFile>
    {
        public ImportResultReportModel(CTTRPCComms comms, IConfiguration configuration) : base(comms, configuration, "Reports:ImportResult") { }

        public DALRINORReqIFImportResultReportCountTableModel CountModel { get; private set; }

        protected override IEnumerable<DALRINORReqIFValidationReportImportStatus> Show(DALRINORReqIFImportResultReportFile report, DALRINORFieldLabelLookup labels)
        {
            // Built anew on each request, because OnGet calls Show once per request.
            CountModel = new DALRINORReqIFImportResultReportCountTableModel
            {
                RequirementDocumentLabel = labels.GetUpperCasePlural(TableID.RequirementDocuments),
                RequirementDocumentCount = report.DocumentsImported,
                RequirementLabel = labels.GetUpperCasePlural(TableID.Requirements),
                RequirementCount = report.RequirementsImported,
                LinkLabel = labels.GetUpperCasePlural(TableID.Links),
                LinkCount = report.LinksImported,
            };
            // The counts carry no status, so this page adds no rows to the summary's result.
            return Enumerable.Empty<DALRINORReqIFValidationReportImportStatus>();
        }
    }
}
