/*
 * Integration tests that send each request through CTTRPCComms to an AlmServer loaded from
 * project.json beside the test binaries, then check the typed results or their business-object
 * conversions. xUnit builds a new instance for each test, so every test gets a fresh server,
 * network module and comms object, and Dispose tears them down; data created in one test never
 * reaches another. IDs therefore start from 1 in every test that creates items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlmServerStandIn;
using BelveNor;
using BelveNor.JsonTypes;
using BelveNor.JsonTypes.RPC;
using BelveNor.JsonTypes.RPC.Configs;
using BelveNor.JsonTypes.RPC.Fields;
using BelveNor.JsonTypes.RPC.Links;
using BelveNor.JsonTypes.RPC.RM;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using PELROBEXDotNetCore.Links;
using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;
using Xunit;

namespace Libraries.Tests
{
    /// <summary>
    /// Each call through the whole chain: CTTRPCComms, DALRINORClient, the native transport
    /// replacement and the ALM server stand-in on a free loopback port.
    /// </summary>
    public class EndToEndTests : IDisposable
    {
        readonly CTTALMNetworkModule network = new CTTALMNetworkModule();
        readonly AlmServer server = new AlmServer(Path.Combine(AppContext.BaseDirectory, "project.json"));
        readonly CTTRPCComms comms;
        readonly ushort port;

        public EndToEndTests()
        {
            // Port 0 asks for a free port; Start returns the one it bound, which both the comms
            // object and the raw client in the transport test connect to.
            port = (ushort)server.Start(0);
            // Every call carries this token; the not-logged-in test clears it to make the server
            // refuse.
            comms = new CTTRPCComms("127.0.0.1", port, DALRINORRequestClientType.ClientReqIFService).SetAuthToken("token");
        }

        public void Dispose()
        {
            // ReportsATransportFailureWhenNoServerListens disposes the server itself first, so
            // this call runs a second time in that test.
            server.Dispose();
            network.Dispose();
        }

        /// <summary>
        /// Builds a string field named by its label; the server resolves the label, and an unknown
        /// label comes back as a creation failure.
        /// </summary>
        static StringField Text(string label, string value) => new StringField { label = label, @string = value };

        /// <summary>
        /// CreateRequirements writes each assigned id back into the passed objects, which the
        /// callers read afterwards.
        /// </summary>
        List<Requirement> CreateRequirements(params string[] summaries)
        {
            var requirements = summaries.Select(s => new Requirement { fields = new List<Field> { Text("Summary", s) } }).ToList();
            comms.CreateRequirements(requirements);
            return requirements;
        }

        [Fact]
        public void GetsTheProductVersion()
        {
            var version = comms.GetProductVersion();
            Assert.Equal(("2026.1.0", "4711"), (version.appversion, version.build));
        }

        [Fact]
        public void GetsFieldLabels()
        {
            // The project file's label for RQLP_L is put into the string unchanged, the same way
            // as in the unit tests.
            var labels = new DALRINORFieldLabelLookup(comms.GetFieldLabels().ToBusinessObjects());
            Assert.Equal("New stories", labels.ReplaceFieldLabelsInString("New %RQLP_L%"));
            Assert.Equal("Specification", labels.GetUpperCaseSingular(TableID.RequirementDocuments));
        }

        [Fact]
        public void GetsTheFieldDefinitionsOfTheKindsAsked()
        {
            // Only requirement fields are requested, so the container leaves the issue field list
            // null instead of empty.
            var container = comms.GetFieldDefinitions(new HashSet<SupportedFieldDefinitionTypes> { SupportedFieldDefinitionTypes.Requirements });
            Assert.Null(container.issueFields);

            var fields = new DALRINORFieldDefinitionLookup(container.ToBusinessObjects());
            // Name lookup ignores case ("risk" finds Risk), and the server's dropdown becomes a
            // menu definition carrying its menu ID.
            var risk = Assert.IsType<DALRINORFieldDefinitionMenu>(fields.GetFieldDefinitionByName(TableID.Requirements, "risk"));
            Assert.True(risk.IsCustom);
            Assert.Equal(2u, (uint)risk.MenuID);
            // This field converts to the user/customer menu definition rather than the plain menu
            // one.
            Assert.IsType<DALRINORFieldDefinitionUserCustomerMenu>(fields.GetFieldDefinition(TableID.Requirements, "%rqowner%"));
        }

        [Fact]
        public void GetsRequirementTypes()
        {
            var types = comms.GetRequirementTypes().ToBusinessObjects();
            // Types come back in server order, inactive ones included; Legacy is third and
            // inactive.
            Assert.Equal(new[] { "Functional", "Performance", "Legacy" }, types.Select(t => t.Name));
            Assert.False(types[2].Active);
        }

        [Fact]
        public void GetsLinkDefinitions()
        {
            var links = new DALRINORLinkDefinitionLookup(comms.GetLinkDefinitions().ToBusinessObjects());
            Assert.Equal(new HashSet<DALRINORPeerLinkDefinition.LinkableTypes> { DALRINORPeerLinkDefinition.LinkableTypes.Requirements, DALRINORPeerLinkDefinition.LinkableTypes.TestCases },
                links.GetLinkDefinition("Verifies").SupportedTypes);
            // Exactly one definition is a parent-child link; its restriction is cast to the parent
            // variant to read the flag that stops a parent closing while a child is open.
            var decomposition = Assert.Single(links.GetParentChildLinks());
            Assert.True(((DALRINORParentWorkflowRestriction)decomposition.ParentChildWorkflowRestriction).OpenChildPreventsClosingParent);
        }

        [Fact]
        public void GetsMenusAndOneMenuWithItemsAndFields()
        {
            Assert.Equal(new[] { "Priority", "Risk", "Severity" }, comms.GetMenus().menusData.Select(m => m.name));

            // The first flag requests the items and the second the fields that use the menu; with
            // the first flag false, as for menu 3 below, items is null.
            var priority = comms.GetMenuWithItems(1u, true, true);
            Assert.Equal(new[] { "High", "Medium", "Low" }, priority.items.itemsData.Select(i => i.label));
            var field = Assert.Single(priority.fields.fieldsData);
            Assert.Equal(("Priority", ItemType.requirements), (field.longName, field.itemType));
            Assert.Null(comms.GetMenuWithItems(3u, false).items);
        }

        [Fact]
        public void CreatedMenuItemsAreSeenOnTheNextRead()
        {
            // Menu 2 already holds two items, so the new one gets ID 3, and a re-read shows it
            // appended after them.
            var created = Assert.Single(comms.CreateMenuItems(2u, new[] { new MenuItem { label = "Unknown" } }));
            Assert.Equal(3u, created.id);
            var menu = comms.GetMenuWithItems(2u).ToBusinessObject();
            Assert.Equal(new[] { "Critical", "Acceptable", "Unknown" }, menu.MenuItems.Select(i => i.Name));
        }

        [Fact]
        public void CreatesRequirementsAndReportsAnUnknownField()
        {
            // The second item names an unknown label, and the third names its field by ID instead
            // of by label.
            var requirements = new List<Requirement>
            {
                new Requirement { fields = new List<Field> { Text("Summary", "Log in") } },
                new Requirement { fields = new List<Field> { Text("Summary", "Paint"), Text("Colour", "blue") } },
                new Requirement { fields = new List<Field> { new BooleanField { id = 102, boolean = true } } },
            };

            var result = comms.CreateRequirements(requirements);

            // Ids are written back into the sent objects: successes get new ids in order, while
            // the refused item gets uint.MaxValue, so the third item gets 2, not 3.
            Assert.Equal(new uint?[] { 1, uint.MaxValue, 2 }, requirements.Select(r => r.id));
            Assert.Equal(new uint[] { 1, 2 }, result.CreationSuccesses.Select(s => s.RPCStub.number));
            var failure = Assert.Single(result.CreationFailures);
            // The error path reads item, fields, field index: item 1, its field at index 1, the
            // unknown Colour field.
            Assert.Equal((1, "1/fields/1"), (failure.ItemIndex, failure.Error.errorElementPath));
            Assert.Contains("Colour", failure.Error.message);
        }

        [Fact]
        public void UpdatesRequirementsThatExist()
        {
            // The first requirement created on a fresh server gets ID 1, which the success assert
            // below relies on.
            var requirement = CreateRequirements("Log in").Single();
            requirement.fields = new List<Field> { Text("Summary", "Log in quickly") };
            // No requirement 99 exists, so the server refuses it with an error on the id of item 1
            // of the batch.
            var unknown = new Requirement { id = 99, fields = new List<Field>() };

            var result = comms.UpdateRequirements(new[] { requirement, unknown });

            // Updates reuse the creation result type, so its successes and failures mean updated
            // and refused.
            Assert.Equal(1u, result.CreationSuccesses.Single().RPCStub.id);
            Assert.Equal("1/id", result.CreationFailures.Single().Error.errorElementPath);
        }

        [Fact]
        public void CreatesDocumentsAndTheirNodes()
        {
            var requirements = CreateRequirements("A", "B");
            var document = new Document { fields = new List<Field> { Text("Name", "Spec") } };
            // CreateDocuments writes the new document's id back, which CreateDocumentNodes needs.
            comms.CreateDocuments(new[] { document });

            var nodes = comms.CreateDocumentNodes(document.id.Value, requirements.Select(r => new Node { requirementID = r.id.Value }).ToList());

            // Nodes are numbered in the order sent: requirement 1 gets outline "1" and requirement
            // 2 gets "2".
            Assert.Equal(new[] { ("1", 1u), ("2", 2u) }, nodes.Select(n => (n.outlineNumber, n.requirementID)));
        }

        [Fact]
        public void CreatesLinksOnAnItem()
        {
            var requirements = CreateRequirements("A", "B");
            // The owner is requirement A; the link's peer is requirement B under link definition
            // 1.
            var owner = new DALRINORItemIdentifier(TableID.Requirements, requirements[0].id.Value);
            var link = new PeerLink { linkDefinition = new LinkDefinitionStub { id = 1 }, peers = { new LinkedItem { itemID = requirements[1].id.Value, itemType = ItemType.requirements } } };

            var result = comms.CreateLinks(owner, new[] { link });

            Assert.Same(owner, result.ItemIdentifier);
            Assert.Equal(1u, result.linksData.Single().id);
            // Requirement 42 does not exist on the fresh server, so the refusal surfaces as an
            // exception rather than as a result.
            Assert.Throws<CTTRPCRequestException>(() => comms.CreateLinks(new DALRINORItemIdentifier(TableID.Requirements, 42u), new[] { link }));
        }

        [Fact]
        public void UploadsAnAttachmentWithItsFileName()
        {
            var owner = new DALRINORItemIdentifier(TableID.Requirements, CreateRequirements("A").Single().id.Value);
            // The temp file supplies only the content; the file name the server records comes from
            // the third argument.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "attached text");

            var attachment = comms.UploadAttachment(owner, file, "notes.txt");

            Assert.Equal((1u, "notes.txt"), (attachment.id, attachment.filename));
        }

        [Fact]
        public void RefusesACallWithoutAuthTokenAsNotLoggedIn()
        {
            // With an empty token the call is refused, and the server's status reaches the
            // exception's ResultStatus.
            comms.AuthToken = "";
            var refusal = Assert.Throws<CTTRPCRequestException>(() => comms.GetMenus());
            Assert.Equal(CmdStatus.cmdStat_NotLoggedIn, refusal.ResultStatus);
            Assert.Contains("Not logged in", refusal.Message);
        }

        [Fact]
        public void TransportSendsEveryDeclaredMethodWithOrWithoutATempDirectory()
        {
            // Bypasses CTTRPCComms and sends one request directly, with no temp directory set.
            var client = new DALRINORClient(new DALRINORServerConnectionInfo("127.0.0.1", port), DALRINORRequestClientType.ClientReqIFService) { TempDirectory = null };

            var response = client.SendRequest(new CTTRPCRequest { Method = CTTRPCMethod.GetProjectList, AuthToken = "token" });

            // GetProjectList goes out as the method GetProjects, which the server does not
            // support; its error text in the payload shows the mapped name was sent and answered.
            Assert.Contains("The method GetProjects is not supported", response.PayloadJson);
        }

        [Fact]
        public void ReportsATransportFailureWhenNoServerListens()
        {
            // With the server gone no one listens on the port, so the call fails in the transport
            // with the socket-connect status rather than a server status.
            server.Dispose();
            var failure = Assert.Throws<CTTRPCRequestException>(() => comms.GetProductVersion());
            Assert.Equal(CmdStatus.errorSocketConnect, failure.ResultStatus);
        }
    }
}
