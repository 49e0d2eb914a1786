#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute("SHA1", "a98c9087c7cc47bd4280d76fbda565a96542d710", "/Pages/ImportResultReport/_ImportCountTable.cshtml")]
    public class Pages_ImportResultReport__ImportCountTable : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<ReqIFExchange.Pages.ImportResultReport.DALRINORReqIFImportResultReportCountTableModel>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            BeginContext(303, 2, true);
            WriteLiteral("\r\n");
            EndContext();
            BeginContext(402, 159, true);
            WriteLiteral("<table class=\"contentTable\">\r\n   <thead>\r\n      <th>Item type</th>\r\n      <th>Number imported</th>\r\n   </thead>\r\n      <tbody>\r\n         <tr>\r\n            <td>");
            EndContext();
            BeginContext(562, 35, false);
#nullable restore
#line 10 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\_ImportCountTable.cshtml"
Write(Model.RequirementDocumentLabel);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(597, 23, true);
            WriteLiteral("</td>\r\n            <td>");
            EndContext();
            BeginContext(621, 35, false);
#nullable restore
#line 12 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\_ImportCountTable.cshtml"
Write(Model.RequirementDocumentCount);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(656, 54, true);
            WriteLiteral("</td>\r\n         </tr>\r\n         <tr>\r\n            <td>");
            EndContext();
            BeginContext(711, 27, false);
#nullable restore
#line 16 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\_ImportCountTable.cshtml"
Write(Model.RequirementLabel);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(738, 23, true);
            WriteLiteral("</td>\r\n            <td>");
            EndContext();
            BeginContext(762, 27, false);
#nullable restore
#line 18 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\_ImportCountTable.cshtml"
Write(Model.RequirementCount);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(789, 54, true);
            WriteLiteral("</td>\r\n         </tr>\r\n         <tr>\r\n            <td>");
            EndContext();
            BeginContext(844, 20, false);
#nullable restore
#line 22 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\_ImportCountTable.cshtml"
Write(Model.LinkLabel);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(864, 23, true);
            WriteLiteral("</td>\r\n            <td>");
            EndContext();
            BeginContext(888, 20, false);
#nullable restore
#line 24 "C:\Users\builduser\source\repos\ReqIFExchange-V2\ReqIFExchange\Pages\ImportResultReport\_ImportCountTable.cshtml"
Write(Model.LinkCount);

#line default
#line hidden
#nullable disable
            EndContext();
            BeginContext(908, 47, true);
            WriteLiteral("</td>\r\n         </tr>\r\n      </tbody>\r\n</table>");
            EndContext();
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
        public IHtmlHelper<ReqIFExchange.Pages.ImportResultReport.DALRINORReqIFImportResultReportCountTableModel> Html { get; private set; }
    }
}
#pragma warning restore 1591
