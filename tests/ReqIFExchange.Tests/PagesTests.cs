/*
 * Renders the app's pages through WebApplicationFactory, with its settings pointed at an AlmServer
 * on a free port and at report files in a temp folder made for each test instance. Each test
 * writes the report JSON it needs, requests a page and checks the HTML-decoded markup; the mapping
 * page reads the server's project, while the two report pages read their files.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using AlmServerStandIn;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace ReqIFExchange.Tests
{
    /// <summary>The three pages, served by the app as it starts, against the ALM server stand-in.</summary>
    public class PagesTests : IDisposable
    {
        readonly AlmServer server = new AlmServer(Path.Combine(AppContext.BaseDirectory, "project.json"));
        readonly WebApplicationFactory<Program> app;
        /// <summary>
        /// A new temp folder for each test instance, so a report written by one test is never read
        /// by another.
        /// </summary>
        readonly string reportFolder = Directory.CreateTempSubdirectory().FullName;

        public PagesTests()
        {
            int port = server.Start(0);
            // These settings override the app's configuration: the port points it at the
            // AlmServer, and the two Reports keys at files tests write before requesting a page.
            app = new WebApplicationFactory<Program>().WithWebHostBuilder(host => host
                .UseSetting("AlmServer:Port", port.ToString())
                .UseSetting("Reports:ImportResult", Path.Combine(reportFolder, "import.json"))
                .UseSetting("Reports:Validation", Path.Combine(reportFolder, "validation.json")));
        }

        public void Dispose()
        {
            app.Dispose();
            server.Dispose();
        }

        /// <summary>
        /// The status is checked before the body is read, and the body is HTML-decoded so asserts
        /// can use plain quotes and characters such as the arrow.
        /// </summary>
        async Task<string> Get(string route, HttpStatusCode expected = HttpStatusCode.OK)
        {
            var response = await app.CreateClient().GetAsync(route);
            Assert.Equal(expected, response.StatusCode);
            return WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task MappingPageShowsTheServersProject()
        {
            string page = await Get("/pages/mappingtargetinformation");

            Assert.Contains("Project: Sample Project", page);
            Assert.Contains("<h2 id=\"requirement-fields\">Story fields</h2>", page);
            Assert.Contains("<td><a href=\"#menu-1\">Dropdown</a></td>", page);
            Assert.Contains("<td>RQSUMMARY</td>", page);
            // The RQNUMBER field and the inactive Legacy type are left off the page.
            Assert.DoesNotContain("RQNUMBER", page);
            Assert.Contains("<td>Performance</td>", page);
            Assert.DoesNotContain("Legacy", page);
            // The field anchor id uses the field code in lower case.
            Assert.Contains("<a href=\"#requirement-field-rqrisk\">Risk</a>", page);
            Assert.Contains("<li>Acceptable</li>", page);
        }

        [Fact]
        public async Task ImportResultPageCountsFromTheReportFile()
        {
            File.WriteAllText(Path.Combine(reportFolder, "import.json"),
                "{\"reqIFFile\":\"pumps.reqif\",\"user\":\"ann\",\"created\":\"2026-11-02T08:05:00Z\",\"documentsImported\":3,\"requirementsImported\":41,\"linksImported\":0," +
                "\"messages\":[{\"status\":\"CriticalError\",\"text\":\"Links were lost.\"}]}");

            string page = await Get("/pages/importresultreport");

            // The created time is expected to show to the minute in the same UTC time.
            Assert.Contains("Report generated on 2026-11-02 08:05", page);
            Assert.Contains("<td>pumps.reqif</td>", page);
            // The status value CriticalError is shown as "Critical error".
            Assert.Contains("<td>Critical error</td>", page);
            // The count follows its label cell after a CRLF and indentation, so the page's
            // whitespace is part of what is asserted.
            Assert.Contains("<td>Stories</td>\r\n            <td>41</td>", page);
            Assert.Contains("<td>Specifications</td>\r\n            <td>3</td>", page);
            Assert.Contains("Links were lost.", page);
        }

        [Fact]
        public async Task ValidationPageShowsOnlyTheSectionsTheReportHolds()
        {
            File.WriteAllText(Path.Combine(reportFolder, "validation.json"),
                "{\"reqIFFile\":\"pumps.reqif\",\"created\":\"2026-11-02T08:00:00Z\",\"requirements\":[{\"reqIFType\":\"Need\",\"pelrobexType\":\"Functional\",\"items\":1," +
                "\"mappedFields\":[{\"importStatus\":\"Warning\",\"reqIfField\":\"Urgency\",\"pelrobexField\":\"Priority\",\"newDropdownFieldValues\":[\"Asap\"]}]}]}");

            string page = await Get("/pages/validationreport");

            Assert.Contains("<td>Warning</td>", page);
            Assert.Contains("href=\"#requirement-mappings-section\">Story Mappings</a>", page);
            Assert.Contains("Need → Functional", page);
            // An items count of 1 is written in the singular.
            Assert.Contains("<div>1 item</div>", page);
            Assert.Contains("automatically added to the PELROBEX Works \"Priority\" field:", page);
            Assert.Contains("<li>Asap</li>", page);
            // Sections the report file holds no data for, documents, messages and unmapped fields,
            // are left out entirely.
            Assert.DoesNotContain("document-mappings-section", page);
            Assert.DoesNotContain("messages-section", page);
            Assert.DoesNotContain("Unmapped fields", page);
        }

        [Fact]
        public async Task MissingReportIsNotFoundAndRefusingServerFails()
        {
            // No import report file is written in this test, so the page answers 404.
            await Get("/pages/importresultreport", HttpStatusCode.NotFound);

            // A server that refuses the connection ends the request in an error.
            server.Dispose();
            await Get("/pages/mappingtargetinformation", HttpStatusCode.InternalServerError);
        }
    }
}
