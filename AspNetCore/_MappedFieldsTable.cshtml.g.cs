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
    #line 1 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"

#line default
#line hidden
    #nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9227f65194389dfcb11c98cca80997e742436614", @"/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml")]
    public class Pages_ValidationReport_Views__MappedFieldsTable : Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<DALRINORReqIFValidationReportMappedFieldModel>>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#nullable restore
#line 2 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
  
   
   

#line default
#line hidden
#nullable disable
            WriteLiteral("\r\n<table class=\"contentTable\">\r\n   <thead>\r\n      <tr>\r\n         <th>Import status</th>\r\n         <th>ReqIF field</th>\r\n         <th>");
#nullable restore
#line 13 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
           Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
#nullable disable
            WriteLiteral(" field</th>\r\n         <th>Message</th>\r\n      </tr>\r\n   </thead>\r\n   <tbody>\r\n");
#nullable restore
#line 17 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
       foreach (var mappedFieldsModel in Model)
      {

#line default
#line hidden
#nullable disable
            WriteLiteral("      <tr>\r\n");
#nullable restore
#line 20 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
             string color = "";
            switch (mappedFieldsModel.ImportStatus)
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
            WriteLiteral("         <td");
            BeginWriteAttribute("class", " class=\"", 1384, "\"", 1402, 1);
#nullable restore
#line 34 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
WriteAttributeValue("", 1392, color, 1392, 10, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">");
#nullable restore
#line 34 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                                   Write(DALRINORReqIFValidationReportImportStatusUtil.GetImportStatusText(mappedFieldsModel.ImportStatus));

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n         <td>");
#nullable restore
#line 35 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
           Write(mappedFieldsModel.ReqIfField);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n         <td>");
#nullable restore
#line 36 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
           Write(mappedFieldsModel.PELROBEXField);

#line default
#line hidden
#nullable disable
            WriteLiteral("</td>\r\n         <td class=\"wrap-text\">\r\n");
#nullable restore
#line 38 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
               var hasMultipleMessages = mappedFieldsModel.Messages.Count > 1
                  || (mappedFieldsModel.Messages.Count == 1 && mappedFieldsModel.NewDropdownFieldValues.Count > 0);

               if (mappedFieldsModel.Messages.Count > 0)
               {
                  if (hasMultipleMessages)
                  {

#line default
#line hidden
#nullable disable
            WriteLiteral("                     <ul>\r\n");
#nullable restore
#line 44 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                        foreach (var message in mappedFieldsModel.Messages)
                        {

#line default
#line hidden
#nullable disable
            WriteLiteral("                           <li>");
#nullable restore
#line 46 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                          Write(message);

#line default
#line hidden
#nullable disable
            WriteLiteral("</li>\r\n");
#nullable restore
#line 47 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                        }

#line default
#line hidden
#nullable disable
            WriteLiteral("                     </ul>\r\n");
#nullable restore
#line 49 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                  }
                  else
                  {

#line default
#line hidden
#nullable disable
#nullable restore
#line 51 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
             Write(mappedFieldsModel.Messages[0]);

#line default
#line hidden
#nullable disable
#nullable restore
#line 51 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                                                   

#line default
#line hidden
#nullable disable
#nullable restore
#line 51 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                                                    
                  }
               }

               if (mappedFieldsModel.NewDropdownFieldValues.Count > 0)
               {
                  if (hasMultipleMessages)
                  {

#line default
#line hidden
#nullable disable
            WriteLiteral("                     <ul>\r\n                        <li>\r\n                           The following values will be automatically added to the ");
#nullable restore
#line 60 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                                                                              Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
#nullable disable
            WriteLiteral(" \"");
#nullable restore
#line 60 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                                                                                                                   Write(mappedFieldsModel.PELROBEXField);

#line default
#line hidden
#nullable disable
            WriteLiteral("\" field:\r\n                           <ul>\r\n");
#nullable restore
#line 62 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                              foreach (var value in mappedFieldsModel.NewDropdownFieldValues)
                              {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                 <li>");
#nullable restore
#line 64 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                                Write(value);

#line default
#line hidden
#nullable disable
            WriteLiteral("</li>\r\n");
#nullable restore
#line 65 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                              }

#line default
#line hidden
#nullable disable
            WriteLiteral("                           </ul>\r\n                        </li>\r\n                     </ul>\r\n");
#nullable restore
#line 69 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                  }
                  else
                  {

#line default
#line hidden
#nullable disable
            WriteLiteral("The following values will be automatically added to the ");
#nullable restore
#line 71 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                                                                   Write(PELROBEXDotNetCore.Resources.PELROBEXProductName);

#line default
#line hidden
#nullable disable
            WriteLiteral(" \"");
#nullable restore
#line 71 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                                                                                                        Write(mappedFieldsModel.PELROBEXField);

#line default
#line hidden
#nullable disable
            WriteLiteral("\" field:");
            WriteLiteral("\r\n                     <ul>\r\n");
#nullable restore
#line 73 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                        foreach (var value in mappedFieldsModel.NewDropdownFieldValues)
                        {

#line default
#line hidden
#nullable disable
            WriteLiteral("                           <li>");
#nullable restore
#line 75 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                          Write(value);

#line default
#line hidden
#nullable disable
            WriteLiteral("</li>\r\n");
#nullable restore
#line 76 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                        }

#line default
#line hidden
#nullable disable
            WriteLiteral("                     </ul>\r\n");
#nullable restore
#line 78 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
                  }
               }

#line default
#line hidden
#nullable disable
            WriteLiteral("         </td>\r\n      </tr>\r\n");
#nullable restore
#line 82 "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml"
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
        public IHtmlHelper<IEnumerable<DALRINORReqIFValidationReportMappedFieldModel>> Html { get; private set; }
    }
}
#pragma warning restore 1591
