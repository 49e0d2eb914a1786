using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelveNor;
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

        /// <summary>Reads a report file; a missing file gives null.</summary>
        public static T Read<T>(string path) where T : DALRINORReqIFReportFile =>
            File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : null;

        /// <summary>The field labels of the connected server, for the item kinds a report names.</summary>
        public static DALRINORFieldLabelLookup Labels(CTTRPCComms comms) =>
            new DALRINORFieldLabelLookup(comms.GetFieldLabels().ToBusinessObjects());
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
