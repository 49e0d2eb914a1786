using ReqIFExchange.Pages.ValidationReport;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace AspNetCore
{
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"b8447cbf00c583a68ffbf6a57abb9609dc156077", @"/Pages/ValidationReport/ValidationReport.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("RouteTemplate", "/pages/validationreport")]
    public class Pages_ValidationReport_ValidationReport : global::Microsoft.AspNetCore.Mvc.RazorPages.Page
    {
        #pragma warning disable 1998
        /// <summary>
        /// Emits the page body in document order: header, timestamp, summary table, navigation,
        /// mapping summary, then the detail sections. Each detail section's position matches its
        /// entry in the lists above.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            BeginContext(278, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 2 "/Pages/ValidationReport/ValidationReport.cshtml"
  
   // The layout can read the title from ViewData. With a product name of "ProductName" the title
   // is "ProductName | ReqIF Import Validation Report".
   ViewData["Title"] = PELROBEXDotNetCore.Resources.PELROBEXProductName + " | ReqIF Import Validation Report";
   // The layout is applied after the body finishes, so setting it here still wraps all the output
   // below.
   Layout = "~/Pages/Shared/_ReportLayout.cshtml";


#line default
#line hidden
            // Because this page defines a "Styles" section, the layout must render it. ASP.NET
            // Core fails the request when a defined section is never rendered.
            DefineSection("Styles", async() => {
                BeginContext(570, 663, true);
                WriteLiteral("\r\n   <style>\r\n      .reportNavigation {\r\n         margin-top: 20px;\r\n         margin-bottom: 25px;\r\n      }\r\n\r\n      .reportNavigation-description {\r\n         margin-bottom: 10px;\r\n      }\r\n\r\n      .mappedTypeHeader {\r\n         font-size: 17px;\r\n         font-weight: bold;\r\n         margin-bottom: 2px;\r\n      }\r\n\r\n      .mappedContentLabel {\r\n         font-size: 13px;\r\n         font-weight: bold;\r\n         margin-top: 10px;\r\n         margin-bottom: 5px;\r\n      }\r\n\r\n      .mappedContentLabel:first-of-type {\r\n         margin-top: 15px;\r\n      }\r\n\r\n      .documentDescription {\r\n         margin-top: 30px;\r\n         margin-bottom: 15px;\r\n      }\r\n   </style>\r\n");
                EndContext();
            }
            );
            BeginContext(1236, 26, true);
            WriteLiteral("<div class=\"reportHeader\">");
            EndContext();
            BeginContext(1263, 38, false);
#line 28 "/Pages/ValidationReport/ValidationReport.cshtml"
// Write HTML-encodes plain values, so a product name containing markup characters shows as text.
Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
            EndContext();
            BeginContext(1301, 129, true);
            WriteLiteral(" <span class=\"reportHeader-name\">| ReqIF Import Validation Report</span></div>\r\n<div class=\"reportTimestamp\">Report generated on ");
            EndContext();
            BeginContext(1431, 26, false);
#line 29 "/Pages/ValidationReport/ValidationReport.cshtml"
                                           Write(Model.ReportTimestamp);

#line default
#line hidden
            EndContext();
            BeginContext(1457, 8, true);
            WriteLiteral("</div>\r\n");
            EndContext();
            BeginContext(1466, 113, false);
#line 31 "/Pages/ValidationReport/ValidationReport.cshtml"
// The summary table is rendered unconditionally. The partial receives Model.ReportSummary as its
// model and must cope with whatever that holds. PartialAsync returns HTML content, which Write
// outputs without encoding it again.
Write(await Html.PartialAsync("~/Pages/Shared/ReportSummaryTable/_ReportSummaryTable.cshtml", Model.ReportSummary));

#line default
#line hidden
            EndContext();
            BeginContext(1579, 138, true);
            WriteLiteral("\r\n\r\n<div class=\"reportNavigation\">\r\n   <div class=\"reportNavigation-description\">This report contains mappings between the ReqIF file and ");
            EndContext();
            BeginContext(1718, 38, false);
#line 34 "/Pages/ValidationReport/ValidationReport.cshtml"
Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
            EndContext();
            BeginContext(1756, 110, true);
            WriteLiteral(" that will be used during the import, and messages to help with troubleshooting any problems.</div>\r\n   <ul>\r\n");
            EndContext();
#line 36 "/Pages/ValidationReport/ValidationReport.cshtml"
       // The href "#mappings-section" must match the id on the Mapping Summary header further
       // down. Renaming either one alone breaks the jump.
       if (Model.HaveAnyMappingData)
      {

#line default
#line hidden
            BeginContext(1918, 67, true);
            WriteLiteral("         <li><a href=\"#mappings-section\">Mapping Summary</a></li>\r\n");
            EndContext();
#line 38 "/Pages/ValidationReport/ValidationReport.cshtml"
       }

#line default
#line hidden
            BeginContext(1994, 6, true);
            WriteLiteral("      ");
            EndContext();
#line 39 "/Pages/ValidationReport/ValidationReport.cshtml"
       // Uses the same HaveMessages flag as the Messages section, so the link appears exactly when
       // "#messages-section" exists.
       if (Model.HaveMessages)
      {

#line default
#line hidden
            BeginContext(2040, 60, true);
            WriteLiteral("         <li><a href=\"#messages-section\">Messages</a></li>\r\n");
            EndContext();
#line 41 "/Pages/ValidationReport/ValidationReport.cshtml"
       }

#line default
#line hidden
            BeginContext(2109, 20, true);
            WriteLiteral("   </ul>\r\n</div>\r\n\r\n");
            EndContext();
#line 45 "/Pages/ValidationReport/ValidationReport.cshtml"
 // HaveAnyMappingData gates only this summary list. Each detail section below checks its own flag,
 // so that flag has to be true whenever any of them is.
 if (Model.HaveAnyMappingData) {

#line default
#line hidden
            BeginContext(2169, 223, true);
            WriteLiteral("   <div class=\"sectionHeader\" id=\"mappings-section\">Mapping Summary</div>\r\n   <div class=\"contentLabel\">The following list is a summary of the type and field mappings that will be used to import data from the ReqIF file to ");
            EndContext();
            BeginContext(2393, 38, false);
#line 47 "/Pages/ValidationReport/ValidationReport.cshtml"
Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
            EndContext();
            BeginContext(2431, 53, true);
            WriteLiteral(".</div>\r\n   <div class=\"reportSection\">\r\n      <ul>\r\n");
            EndContext();
#line 50 "/Pages/ValidationReport/ValidationReport.cshtml"
            // Each list item pairs with the detail section checked by the same flag further down.
            // Adding a section means adding both the item and a matching id.
            if (Model.HaveInvalidTypeMappings) {

#line default
#line hidden
            BeginContext(2547, 85, true);
            WriteLiteral("            <li><a href=\"#item-mapping-errors-section\">Item Mapping Errors</a></li>\r\n");
            EndContext();
#line 52 "/Pages/ValidationReport/ValidationReport.cshtml"
            }

#line default
#line hidden
            BeginContext(2644, 9, true);
            WriteLiteral("         ");
            EndContext();
#line 53 "/Pages/ValidationReport/ValidationReport.cshtml"
            if (Model.HaveDocumentMappings) {

#line default
#line hidden
            BeginContext(2704, 53, true);
            WriteLiteral("            <li><a href=\"#document-mappings-section\">");
            EndContext();
            BeginContext(2758, 32, false);
#line 54 "/Pages/ValidationReport/ValidationReport.cshtml"
                                                                                 // The same label text is written here and in the
                                                                                 // section header, so the link and its heading always
                                                                                 // read alike.
                                                                                 Write(Model.DocumentMappingsLabel);

#line default
#line hidden
            EndContext();
            BeginContext(2790, 11, true);
            WriteLiteral("</a></li>\r\n");
            EndContext();
#line 55 "/Pages/ValidationReport/ValidationReport.cshtml"
            }

#line default
#line hidden
            BeginContext(2813, 9, true);
            WriteLiteral("         ");
            EndContext();
#line 56 "/Pages/ValidationReport/ValidationReport.cshtml"
            if (Model.HaveRequirementMappings) {

#line default
#line hidden
            BeginContext(2876, 56, true);
            WriteLiteral("            <li><a href=\"#requirement-mappings-section\">");
            EndContext();
            BeginContext(2933, 35, false);
#line 57 "/Pages/ValidationReport/ValidationReport.cshtml"
                                                                                    Write(Model.RequirementMappingsLabel);

#line default
#line hidden
            EndContext();
            BeginContext(2968, 11, true);
            WriteLiteral("</a></li>\r\n");
            EndContext();
#line 58 "/Pages/ValidationReport/ValidationReport.cshtml"
            }

#line default
#line hidden
            BeginContext(2991, 9, true);
            WriteLiteral("         ");
            EndContext();
#line 59 "/Pages/ValidationReport/ValidationReport.cshtml"
            if (Model.HaveLinkMappings) {

#line default
#line hidden
            BeginContext(3047, 73, true);
            WriteLiteral("            <li><a href=\"#link-mappings-section\">Link Mappings</a></li>\r\n");
            EndContext();
#line 61 "/Pages/ValidationReport/ValidationReport.cshtml"
            }

#line default
#line hidden
            BeginContext(3132, 9, true);
            WriteLiteral("         ");
            EndContext();
#line 62 "/Pages/ValidationReport/ValidationReport.cshtml"
            // The flag name is used exactly as the model declares it, and it gates both this link
            // and the Unmapped Items section.
            if (Model.HaveUnmappedTypes) {

#line default
#line hidden
            BeginContext(3189, 75, true);
            WriteLiteral("            <li><a href=\"#unmapped-types-section\">Unmapped Items</a></li>\r\n");
            EndContext();
#line 64 "/Pages/ValidationReport/ValidationReport.cshtml"
            }

#line default
#line hidden
            BeginContext(3276, 24, true);
            WriteLiteral("      </ul>\r\n   </div>\r\n");
            EndContext();
#line 67 "/Pages/ValidationReport/ValidationReport.cshtml"
 }

#line default
#line hidden
            BeginContext(3303, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 69 "/Pages/ValidationReport/ValidationReport.cshtml"
 if (Model.HaveInvalidTypeMappings) {

#line default
#line hidden
            BeginContext(3350, 236, true);
            WriteLiteral("   <div class=\"sectionHeader\" id=\"item-mapping-errors-section\">Item Mapping Errors</div>\r\n   <div class=\"contentLabel\">The following types were not mapped correctly and will not be imported.</div>\r\n   <div class=\"reportSection\">\r\n      ");
            EndContext();
            BeginContext(3587, 98, false);
#line 72 "/Pages/ValidationReport/ValidationReport.cshtml"
// The path starting with "./" resolves against this page's folder, while "~/" paths resolve from
// the application root. Moving the page changes where "./Views" partials are looked up.
Write(await Html.PartialAsync("./Views/_InvalidMappedTypesTable.cshtml", Model.InvalidTypeMappings));

#line default
#line hidden
            EndContext();
            BeginContext(3685, 13, true);
            WriteLiteral("\r\n   </div>\r\n");
            EndContext();
#line 74 "/Pages/ValidationReport/ValidationReport.cshtml"
 }

#line default
#line hidden
            BeginContext(3701, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 76 "/Pages/ValidationReport/ValidationReport.cshtml"
 // The document section renders in a fixed order: header label, type-mapping label and field
 // table, description, then one reportSection block per mapped type.
 if (Model.HaveDocumentMappings) {

#line default
#line hidden
            BeginContext(3745, 61, true);
            WriteLiteral("   <div class=\"sectionHeader\" id=\"document-mappings-section\">");
            EndContext();
            BeginContext(3807, 32, false);
#line 77 "/Pages/ValidationReport/ValidationReport.cshtml"
                                                                                 Write(Model.DocumentMappingsLabel);

#line default
#line hidden
            EndContext();
            BeginContext(3839, 43, true);
            WriteLiteral("</div>\r\n   <div class=\"mappedContentLabel\">");
            EndContext();
            BeginContext(3883, 35, false);
#line 78 "/Pages/ValidationReport/ValidationReport.cshtml"
                                              Write(Model.DocumentTypeMappingLabel);

#line default
#line hidden
            EndContext();
            BeginContext(3918, 46, true);
            WriteLiteral("</div>\r\n   <div class=\"reportSection\">\r\n      ");
            EndContext();
            BeginContext(3965, 92, false);
#line 80 "/Pages/ValidationReport/ValidationReport.cshtml"
Write(await Html.PartialAsync("./Views/_MappedFieldsTable.cshtml", Model.DocumentTypeMapping));

#line default
#line hidden
            EndContext();
            BeginContext(4057, 49, true);
            WriteLiteral("\r\n   </div>\r\n   <div class=\"documentDescription\">");
            EndContext();
            BeginContext(4107, 38, false);
#line 82 "/Pages/ValidationReport/ValidationReport.cshtml"
                                         Write(Model.DocumentMappingsDescription);

#line default
#line hidden
            EndContext();
            BeginContext(4145, 8, true);
            WriteLiteral("</div>\r\n");
            EndContext();
#line 83 "/Pages/ValidationReport/ValidationReport.cshtml"
    // An empty DocumentMappings still shows the header, field table and description; it just adds
    // no per-type blocks.
    foreach (var mappedType in Model.DocumentMappings)
   {

#line default
#line hidden
            BeginContext(4217, 44, true);
            WriteLiteral("      <div class=\"reportSection\">\r\n         ");
            EndContext();
            BeginContext(4262, 62, false);
#line 85 "/Pages/ValidationReport/ValidationReport.cshtml"
Write(await Html.PartialAsync("./Views/_MappedType.cshtml", mappedType));

#line default
#line hidden
            EndContext();
            BeginContext(4324, 16, true);
            WriteLiteral("\r\n      </div>\r\n");
            EndContext();
#line 87 "/Pages/ValidationReport/ValidationReport.cshtml"
   }

#line default
#line hidden
#line 89 "/Pages/ValidationReport/ValidationReport.cshtml"
 }

#line default
#line hidden
            BeginContext(4349, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 91 "/Pages/ValidationReport/ValidationReport.cshtml"
 if (Model.HaveRequirementMappings) {

#line default
#line hidden
            BeginContext(4396, 64, true);
            WriteLiteral("   <div class=\"sectionHeader\" id=\"requirement-mappings-section\">");
            EndContext();
            BeginContext(4461, 35, false);
#line 92 "/Pages/ValidationReport/ValidationReport.cshtml"
                                                                                    Write(Model.RequirementMappingsLabel);

#line default
#line hidden
            EndContext();
            BeginContext(4496, 8, true);
            WriteLiteral("</div>\r\n");
            EndContext();
#line 93 "/Pages/ValidationReport/ValidationReport.cshtml"
    // Each requirement mapping gets its own reportSection wrapper. The per-type markup comes
    // entirely from the shared _MappedType partial, which the document loop also uses.
    foreach (var mappedType in Model.RequirementMappings)
   {

#line default
#line hidden
            BeginContext(4571, 44, true);
            WriteLiteral("      <div class=\"reportSection\">\r\n         ");
            EndContext();
            BeginContext(4616, 62, false);
#line 95 "/Pages/ValidationReport/ValidationReport.cshtml"
Write(await Html.PartialAsync("./Views/_MappedType.cshtml", mappedType));

#line default
#line hidden
            EndContext();
            BeginContext(4678, 16, true);
            WriteLiteral("\r\n      </div>\r\n");
            EndContext();
#line 97 "/Pages/ValidationReport/ValidationReport.cshtml"
   }

#line default
#line hidden
#line 99 "/Pages/ValidationReport/ValidationReport.cshtml"
 }

#line default
#line hidden
            BeginContext(4703, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 101 "/Pages/ValidationReport/ValidationReport.cshtml"
 if (Model.HaveLinkMappings) {

#line default
#line hidden
            BeginContext(4743, 147, true);
            WriteLiteral("   <div class=\"sectionHeader\" id=\"link-mappings-section\">Link Mappings</div>\r\n   <div class=\"contentLabel\">The following ReqIF links are mapped to ");
            EndContext();
            BeginContext(4891, 38, false);
#line 103 "/Pages/ValidationReport/ValidationReport.cshtml"
Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
            EndContext();
            BeginContext(4929, 64, true);
            WriteLiteral(" link definitions.</div>\r\n   <div class=\"reportSection\">\r\n      ");
            EndContext();
            BeginContext(4994, 84, false);
#line 105 "/Pages/ValidationReport/ValidationReport.cshtml"
Write(await Html.PartialAsync("./Views/_MappedLinksTable.cshtml", Model.LinkMappings));

#line default
#line hidden
            EndContext();
            BeginContext(5078, 13, true);
            WriteLiteral("\r\n   </div>\r\n");
            EndContext();
#line 107 "/Pages/ValidationReport/ValidationReport.cshtml"
 }

#line default
#line hidden
            BeginContext(5094, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 109 "/Pages/ValidationReport/ValidationReport.cshtml"
 if (Model.HaveUnmappedTypes) {

#line default
#line hidden
            BeginContext(5135, 216, true);
            WriteLiteral("   <div class=\"sectionHeader\" id=\"unmapped-types-section\">Unmapped Items</div>\r\n   <div class=\"contentLabel\">The following types were not mapped and will not be imported.</div>\r\n   <div class=\"reportSection\">\r\n      ");
            EndContext();
            BeginContext(5352, 87, false);
#line 112 "/Pages/ValidationReport/ValidationReport.cshtml"
// The model property is passed under the name it has, which differs in spelling from the flag that
// gates this section.
Write(await Html.PartialAsync("./Views/_UnmappedTypesTable.cshtml", Model.UnmappedTypes));

#line default
#line hidden
            EndContext();
            BeginContext(5439, 13, true);
            WriteLiteral("\r\n   </div>\r\n");
            EndContext();
#line 114 "/Pages/ValidationReport/ValidationReport.cshtml"
 }

#line default
#line hidden
            BeginContext(5455, 2, true);
            WriteLiteral("\r\n");
            EndContext();
#line 116 "/Pages/ValidationReport/ValidationReport.cshtml"
 if (Model.HaveMessages) {

#line default
#line hidden
            BeginContext(5491, 232, true);
            WriteLiteral("   <div class=\"sectionHeader\" id=\"messages-section\">Messages</div>\r\n   <div class=\"contentLabel\">The following messages were generated when validating the ReqIF file and import mappings.</div>\r\n   <div class=\"reportSection\">\r\n      ");
            EndContext();
            BeginContext(5724, 110, false);
#line 119 "/Pages/ValidationReport/ValidationReport.cshtml"
// The messages table comes from a shared partial under the application root, so other reports can
// render the same markup.
Write(await Html.PartialAsync("~/Pages/Shared/ImportMessagesTable/_ImportMessagesTable.cshtml", Model.Messages));

#line default
#line hidden
            EndContext();
            BeginContext(5834, 13, true);
            WriteLiteral("\r\n   </div>\r\n");
            EndContext();
#line 121 "/Pages/ValidationReport/ValidationReport.cshtml"
 }

#line default
#line hidden
        }
        #pragma warning restore 1998
        /// <summary>
        /// These helpers are filled in when the page is activated, not by this class. Their private
        /// setters keep page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<ReqIFExchange.Pages.ValidationReport.ValidationReportModel> Html { get; private set; }
        /// <summary>
        /// ViewData is only reachable once PageContext is set. Before that it is null, and reading
        /// Model throws.
        /// </summary>
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<ReqIFExchange.Pages.ValidationReport.ValidationReportModel> ViewData => (global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<ReqIFExchange.Pages.ValidationReport.ValidationReportModel>)PageContext?.ViewData;
        /// <summary>
        /// Every Model.* access in the body goes through this property, so a null view-data model
        /// fails on the first flag check.
        /// </summary>
        public ReqIFExchange.Pages.ValidationReport.ValidationReportModel Model => ViewData.Model;
    }
}
#pragma warning restore 1591
