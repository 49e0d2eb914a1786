#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using ReqIFExchange.Pages.ValidationReport.Models;
    using ReqIFExchange.Pages.ValidationReport.Utils;
    using ReqIFExchange;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    #nullable restore
    #line 1 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
    using System.Reflection.Metadata;

#line default
#line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"2c5f7fbdb8cdef8a548503c7e9d8f41a01d0ad08", @"/Pages/ValidationReport/Views/_MappedLinksTable.cshtml")]
    public class Pages_ValidationReport_Views__MappedLinksTable : Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<DALRINORReqIFValidationReportMappedLinkModel>>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#nullable restore
#line 2 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
  
   
   

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n<table class=\"contentTable\">\r\n   <thead>\r\n      <tr>\r\n         <th>Import status</th>\r\n         <th>ReqIF link</th>\r\n         <th>");
#nullable restore
#line 13 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
           Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
#nullable disable
            WriteLiteral(" link</th>\r\n         <th>Message</th>\r\n      </tr>\r\n   </thead>\r\n   <tbody>\r\n");
#nullable restore
#line 17 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
       foreach (var mappedLinksModel in Model)
      {

#line default
#line hidden
#nullable disable
            WriteLiteral("         <tr>\r\n");
#nullable restore
#line 20 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
             string color = "";
            switch (mappedLinksModel.ImportStatus)
            {
               case DALRINORReqIFValidationReportImportStatus.Failed:
               case DALRINORReqIFValidationReportImportStatus.CriticalError:
                  color = "bg-red";
                  break;
               case DALRINORReqIFValidationReportImportStatus.Warning:
                  color = "bg-yellow";
                  break;
               case DALRINORReqIFValidationReportImportStatus.Success:
                  color = "bg-green";
                  break;
            }

#line default
#line hidden
#nullable disable
            WriteLiteral("            <td");
            BeginWriteAttribute("class", " class=\"", 1431, "\"", 1449, 1);
#nullable restore
#line 34 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
WriteAttributeValue("", 1439, color, 1439, 10, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 34 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
                                   Write(DALRINORReqIFValidationReportImportStatusUtil.GetImportStatusText(mappedLinksModel.ImportStatus));

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n            <td>");
#nullable restore
#line 35 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
           Write(mappedLinksModel.ReqIFType);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n            <td>");
#nullable restore
#line 36 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
           Write(mappedLinksModel.PELROBEXType);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n            <td class=\"wrap-text\">\r\n");
#nullable restore
#line 38 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
                if (mappedLinksModel.Messages.Count > 1)
               {

#line default
#line hidden
#nullable disable
            WriteLiteral("                     <ul>\r\n");
#nullable restore
#line 41 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
                     foreach (var message in mappedLinksModel.Messages)
                     {

#line default
#line hidden
#nullable disable
            WriteLiteral("                           <li>");
#nullable restore
#line 43 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
                          Write(message);

#line default
#line hidden
#nullable disable
            WriteLiteral("</li>\r\n");
#nullable restore
#line 44 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
                     }

#line default
#line hidden
#nullable disable
            WriteLiteral("                     </ul>\r\n");
#nullable restore
#line 46 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
               }
               else if (mappedLinksModel.Messages.Count == 1)
               {

#line default
#line hidden
#nullable disable
#nullable restore
#line 49 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
             Write(mappedLinksModel.Messages[0]);

#line default
#line hidden
#nullable disable
#nullable restore
#line 50 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
               }

#line default
#line hidden
#nullable disable
            WriteLiteral("            </td>\r\n         </tr>\r\n");
#nullable restore
#line 54 "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml"
      }

#line default
#line hidden
#nullable disable
            WriteLiteral("   </tbody>\r\n</table>");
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
        public IHtmlHelper<IEnumerable<DALRINORReqIFValidationReportMappedLinkModel>> Html { get; private set; }
    }
}
#pragma warning restore 1591
