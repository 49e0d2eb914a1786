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
    #line 1 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
    using System.Reflection.Metadata;

#line default
#line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"e44d7cf1ac83a6538bc2fc74630e6886ffb2dc83", @"/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml")]
    public class Pages_ValidationReport_Views__InvalidMappedTypesTable : Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<DALRINORReqIFValidationReportInvalidMappedTypeModel>>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#nullable restore
#line 2 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
  
   
   

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n<table class=\"contentTable\">\r\n   <thead>\r\n      <tr>\r\n         <th>Import status</th>\r\n         <th>Item type</th>\r\n         <th>ReqIF type</th>\r\n         <th>");
#nullable restore
#line 13 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
           Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
#nullable disable
            WriteLiteral(" type</th>\r\n         <th>Message</th>\r\n      </tr>\r\n   </thead>\r\n   <tbody>\r\n");
#nullable restore
#line 17 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
       foreach (var mappedTypesModel in Model)
      {

#line default
#line hidden
#nullable disable
            WriteLiteral("         <tr>\r\n");
#nullable restore
#line 20 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
             string color = "";
            switch (mappedTypesModel.ImportStatus)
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
            BeginWriteAttribute("class", " class=\"", 1482, "\"", 1500, 1);
#nullable restore
#line 34 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
WriteAttributeValue("", 1490, color, 1490, 10, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 34 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
                                   Write(DALRINORReqIFValidationReportImportStatusUtil.GetImportStatusText(mappedTypesModel.ImportStatus));

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n            <td>");
#nullable restore
#line 35 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
           Write(mappedTypesModel.ItemType);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n            <td>");
#nullable restore
#line 36 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
           Write(mappedTypesModel.ReqIFType);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n            <td>");
#nullable restore
#line 37 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
           Write(mappedTypesModel.PELROBEXType);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n            <td class=\"wrap-text\">\r\n");
#nullable restore
#line 39 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
                if (mappedTypesModel.Messages.Count > 1)
               {

#line default
#line hidden
#nullable disable
            WriteLiteral("                     <ul>\r\n");
#nullable restore
#line 42 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
                     foreach (var message in mappedTypesModel.Messages)
                     {

#line default
#line hidden
#nullable disable
            WriteLiteral("                           <li>");
#nullable restore
#line 44 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
                          Write(message);

#line default
#line hidden
#nullable disable
            WriteLiteral("</li>\r\n");
#nullable restore
#line 45 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
                     }

#line default
#line hidden
#nullable disable
            WriteLiteral("                     </ul>\r\n");
#nullable restore
#line 47 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
               }
               else if (mappedTypesModel.Messages.Count == 1)
               {

#line default
#line hidden
#nullable disable
#nullable restore
#line 50 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
             Write(mappedTypesModel.Messages[0]);

#line default
#line hidden
#nullable disable
#nullable restore
#line 51 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
               }

#line default
#line hidden
#nullable disable
            WriteLiteral("            </td>\r\n         </tr>\r\n");
#nullable restore
#line 55 "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml"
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
        public IHtmlHelper<IEnumerable<DALRINORReqIFValidationReportInvalidMappedTypeModel>> Html { get; private set; }
    }
}
#pragma warning restore 1591
