// Start of the ReqIF exchange web app: Razor Pages at the URL of its settings, with a CTTRPCComms
// connected to the ALM server of its settings.
using System;
using BelveNor;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages();
builder.Services.AddSingleton(new CTTALMNetworkModule());
builder.Services.AddSingleton(services =>
{
    services.GetRequiredService<CTTALMNetworkModule>();
    var server = builder.Configuration.GetSection("AlmServer");
    return new CTTRPCComms(server["Address"], UInt16.Parse(server["Port"]), DALRINORRequestClientType.ClientReqIFService)
        .SetAuthToken(server["AuthToken"]);
});

var app = builder.Build();
app.MapRazorPages();
app.Run();

public partial class Program { }
