// Registers the compiled views beside this file under the paths their checksums name.
using Microsoft.AspNetCore.Razor.Hosting;

[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_ImportResultReport_ImportResultReport), "mvc.1.0.razor-page", "/Pages/ImportResultReport/ImportResultReport.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_ImportResultReport__ImportCountTable), "mvc.1.0.view", "/Pages/ImportResultReport/_ImportCountTable.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_MappingTargetIdentification_MappingTargetInformation), "mvc.1.0.razor-page", "/Pages/MappingTargetIdentification/MappingTargetInformation.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_ValidationReport_ValidationReport), "mvc.1.0.razor-page", "/Pages/ValidationReport/ValidationReport.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_ValidationReport_Views__InvalidMappedTypesTable), "mvc.1.0.view", "/Pages/ValidationReport/Views/_InvalidMappedTypesTable.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_ValidationReport_Views__MappedFieldsTable), "mvc.1.0.view", "/Pages/ValidationReport/Views/_MappedFieldsTable.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_ValidationReport_Views__MappedLinksTable), "mvc.1.0.view", "/Pages/ValidationReport/Views/_MappedLinksTable.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_ValidationReport_Views__MappedType), "mvc.1.0.view", "/Pages/ValidationReport/Views/_MappedType.cshtml")]
[assembly: RazorCompiledItem(typeof(AspNetCore.Pages_ValidationReport_Views__UnmappedTypesTable), "mvc.1.0.view", "/Pages/ValidationReport/Views/_UnmappedTypesTable.cshtml")]
