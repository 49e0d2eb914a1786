using System.Linq;
using BelveNor;
using BelveNor.Utility;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using PELROBEXDotNetCore;
using ReqIFExchange.Pages.Shared;

namespace ReqIFExchange.Pages.ImportResultReport
{
    /// <summary>The import result file that the settings name under Reports:ImportResult.</summary>
    public class DALRINORReqIFImportResultReportFile : DALRINORReqIFReportFile
    {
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

    public class ImportResultReportModel : PageModel
    {
        readonly CTTRPCComms comms;
        readonly IConfiguration configuration;

        public ImportResultReportModel(CTTRPCComms comms, IConfiguration configuration) => (this.comms, this.configuration) = (comms, configuration);

        public string ReportTimestamp { get; private set; }
        public DALRINORReqIFReportSummaryModel ReportSummary { get; private set; }
        public DALRINORReqIFImportResultReportCountTableModel CountModel { get; private set; }
        public DALRINORReqIFImportMessagesModel Messages { get; private set; }

        public IActionResult OnGet()
        {
            var report = DALRINORReqIFReportFile.Read<DALRINORReqIFImportResultReportFile>(configuration["Reports:ImportResult"]);
            if (report == null)
            {
                return NotFound($"There is no import result report at {configuration["Reports:ImportResult"]}.");
            }
            var labels = DALRINORReqIFReportFile.Labels(comms);

            ReportTimestamp = report.Created.ToString("yyyy-MM-dd HH:mm");
            CountModel = new DALRINORReqIFImportResultReportCountTableModel
            {
                RequirementDocumentLabel = labels.GetUpperCasePlural(TableID.RequirementDocuments),
                RequirementDocumentCount = report.DocumentsImported,
                RequirementLabel = labels.GetUpperCasePlural(TableID.Requirements),
                RequirementCount = report.RequirementsImported,
                LinkLabel = labels.GetUpperCasePlural(TableID.Links),
                LinkCount = report.LinksImported,
            };
            Messages = new DALRINORReqIFImportMessagesModel(report.Messages);
            ReportSummary = new DALRINORReqIFReportSummaryModel(report, new CTTRPCToken(comms.AuthToken).GetProjectName(), Enumerable.Empty<ReqIFExchange.Pages.ValidationReport.Models.DALRINORReqIFValidationReportImportStatus>());
            return Page();
        }
    }
}
