using System;
using System.Collections.Generic;
using System.Linq;
using BelveNor;
using BelveNor.Utility;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using PELROBEXDotNetCore.Fields;
using ReqIFExchange.Pages.ValidationReport.Models;
using ReqIFExchange.Pages.ValidationReport.Utils;

namespace ReqIFExchange.Pages.Shared
{
    /// <summary>What the report files of an import and of a validation have in common.</summary>
    public class DALRINORReqIFReportFile
    {
        public string ReqIFFile { get; set; }
        public string User { get; set; }
        public DateTimeOffset Created { get; set; }
        public List<DALRINORReqIFImportMessage> Messages { get; set; } = new List<DALRINORReqIFImportMessage>();

    }

    /// <summary>
    /// A report page: reads the report file that the setting names, then shows what Show computes
    /// from it with the server's field labels, over the summary and the messages of the report.
    /// </summary>
    public abstract class DALRINORReqIFReportPageModel<TReport> : PageModel where TReport : DALRINORReqIFReportFile
    {
        readonly CTTRPCComms comms;
        readonly IConfiguration configuration;
        readonly string reportSetting;

        protected DALRINORReqIFReportPageModel(CTTRPCComms comms, IConfiguration configuration, string reportSetting) =>
            (this.comms, this.configuration, this.reportSetting) = (comms, configuration, reportSetting);

        public string ReportTimestamp { get; private set; }
        public DALRINORReqIFReportSummaryModel ReportSummary { get; private set; }
        public DALRINORReqIFImportMessagesModel Messages { get; private set; }

        /// <summary>Fills the page from the report and returns the statuses of its rows.</summary>
        protected abstract IEnumerable<DALRINORReqIFValidationReportImportStatus> Show(TReport report, DALRINORFieldLabelLookup labels);

        public IActionResult OnGet()
        {
            string path = configuration[reportSetting];
            if (!System.IO.File.Exists(path))
            {
                return NotFound($"There is no report at {path}.");
            }
            var report = JsonConvert.DeserializeObject<TReport>(System.IO.File.ReadAllText(path));
            var statuses = Show(report, new DALRINORFieldLabelLookup(comms.GetFieldLabels().ToBusinessObjects()));
            ReportTimestamp = report.Created.ToString("yyyy-MM-dd HH:mm");
            Messages = new DALRINORReqIFImportMessagesModel(report.Messages);
            ReportSummary = new DALRINORReqIFReportSummaryModel(report, new CTTRPCToken(comms.AuthToken).GetProjectName(), statuses);
            return Page();
        }
    }

    public class DALRINORReqIFImportMessage
    {
        public DALRINORReqIFValidationReportImportStatus Status { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Model of the shared messages table.</summary>
    public class DALRINORReqIFImportMessagesModel
    {
        public DALRINORReqIFImportMessagesModel(IList<DALRINORReqIFImportMessage> messages) => Items = messages;

        public IList<DALRINORReqIFImportMessage> Items { get; }
        public bool HaveData => Items.Count > 0;
    }

    /// <summary>Model of the shared summary table: one labelled value a row.</summary>
    public class DALRINORReqIFReportSummaryModel
    {
        public DALRINORReqIFReportSummaryModel(DALRINORReqIFReportFile report, string projectName, IEnumerable<DALRINORReqIFValidationReportImportStatus> statuses)
        {
            Status = statuses.Concat(report.Messages.Select(m => m.Status)).DefaultIfEmpty(DALRINORReqIFValidationReportImportStatus.Success).Max();
            Rows = new List<(string, string)>
            {
                ("ReqIF file", report.ReqIFFile),
                ("Project", projectName),
                ("User", report.User),
                ("Result", DALRINORReqIFValidationReportImportStatusUtil.GetImportStatusText(Status)),
            };
        }

        /// <summary>The worst status of the report's rows and messages.</summary>
        public DALRINORReqIFValidationReportImportStatus Status { get; }
        public IList<(string Label, string Value)> Rows { get; }
    }
}
