#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
using PELROBEXDotNetCore;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("RouteTemplate", "/pages/importresultreport")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute("SHA1", "37475680f799739a3baf41f57ae10b6aef6d5a3c", "/Pages/ImportResultReport/ImportResultReport.cshtml")]
    public class Pages_ImportResultReport_ImportResultReport : global::Microsoft.AspNetCore.Mvc.RazorPages.Page
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(276, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#nullable restore
#line 4 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
  
    ViewData["Title"] = Resources.PELROBEXProductName + " | ReqIF Import Results Report";
    Layout = "~/Pages/Shared/_ReportLayout.cshtml";

#line default
#line hidden
#nullable disable
            DefineSection("Styles", async() => {
                BeginContext(568, 96, true);
                WriteLiteral("\r\n   <style>\r\n      .reportSummaryTable {\r\n         margin-bottom: 25px;\r\n      }\r\n   </style>\r\n");
                EndContext();
            }
            );
            BeginContext(667, 26, true);
            WriteLiteral("<div class=\"reportHeader\">");
            EndContext();
            BeginContext(694, 38, false);
#nullable restore
#line 18 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
Write(Resources.PELROBEXProductName);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(732, 126, true);
            WriteLiteral(" <span class=\"reportHeader-name\">| ReqIF Import Results Report</span></div>\r\n<div class=\"reportTimestamp\">Report generated on ");
            EndContext();
            BeginContext(859, 26, false);
#nullable restore
#line 20 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
                                         Write(Model.ReportTimestamp);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(885, 8, true);
            WriteLiteral("</div>\r\n");
            EndContext();
            BeginContext(894, 113, false);
#nullable restore
#line 22 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
Write(await Html.PartialAsync("~/Pages/Shared/ReportSummaryTable/_ReportSummaryTable.cshtml", Model.ReportSummary));

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(1007, 167, true);
            WriteLiteral("\r\n\r\n<div class=\"sectionHeader\">Item Import Count</div>\r\n<div class=\"contentLabel\">The following numbers of items were imported.</div>\r\n<div class=\"reportSection\">\r\n   ");
            EndContext();
            BeginContext(1175, 76, false);
#nullable restore
#line 27 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
Write(await Html.PartialAsync("./_ImportCountTable.cshtml", Model.CountModel));

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(1251, 12, true);
            WriteLiteral("\r\n</div>\r\n\r\n");
            EndContext();
#nullable restore
#line 31 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
 if (Model.Messages.HaveData)
{

#line default
#line hidden
#nullable disable
            BeginContext(1302, 189, true);
            WriteLiteral("   <div class=\"sectionHeader\">Messages</div>\r\n   <div class=\"contentLabel\">The following messages were generated when importing the ReqIF file.</div>\r\n   <div class=\"reportSection\">\r\n      ");
            EndContext();
            BeginContext(1492, 110, false);
#nullable restore
#line 34 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
Write(await Html.PartialAsync("~/Pages/Shared/ImportMessagesTable/_ImportMessagesTable.cshtml", Model.Messages));

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(1602, 13, true);
            WriteLiteral("\r\n   </div>\r\n");
            EndContext();
#nullable restore
#line 36 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\ImportResultReport.cshtml"
}

#line default
#line hidden
#nullable disable
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<ReqIFExchange.Pages.ImportResultReport.ImportResultReportModel> Html { get; private set; }
        public ViewDataDictionary<ReqIFExchange.Pages.ImportResultReport.ImportResultReportModel> ViewData => (ViewDataDictionary<ReqIFExchange.Pages.ImportResultReport.ImportResultReportModel>)PageContext?.ViewData;
        public ReqIFExchange.Pages.ImportResultReport.ImportResultReportModel Model => ViewData.Model;
    }
}
#pragma warning restore 1591
