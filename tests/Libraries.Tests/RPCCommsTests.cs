using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BelveNor;
using BelveNor.JsonTypes;
using BelveNor.JsonTypes.RPC;
using BelveNor.JsonTypes.RPC.Configs;
using BelveNor.JsonTypes.RPC.Links;
using BelveNor.JsonTypes.RPC.RM;
using BelveNor.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using PELROBEXDotNetCore.Links;
using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;
using Xunit;

namespace Libraries.Tests
{
    /// <summary>Records what CTTRPCComms hands its client, and answers with the next queued reply.</summary>
    class RecordingClient : ITTClient
    {
        public readonly List<CTTRPCRequest> Requests = new List<CTTRPCRequest>();
        public Func<CTTRPCRequest, CTTRPCResponse> Answer = _ => Ok("{}");

        public DALRINORServerConnectionInfo ServerInfo => new DALRINORServerConnectionInfo();
        public string TempDirectory { get; set; }

        public CTTRPCResponse SendRequest(CTTRPCRequest request)
        {
            Requests.Add(request);
            return Answer(request);
        }

        public static CTTRPCResponse Ok(string resultJson) =>
            new CTTRPCResponse { PayloadJson = "{\"id\":1,\"jsonrpc\":\"2.0\",\"status\":{\"code\":0},\"result\":" + resultJson + "}" };

        public JObject Payload(int index) => JObject.Parse(Requests[index].PayloadJson);
    }

    public class RPCCommsTests
    {
        static string Path(params (TableID type, uint? id)[] steps)
        {
            JObject root = null, current = null;
            foreach (var step in steps)
            {
                var node = new JObject { ["entityType"] = (int)step.type };
                if (step.id.HasValue) node["itemID"] = step.id.Value;
                if (root == null) root = node; else current["subItems"] = node;
                current = node;
            }
            return root.ToString(Formatting.None);
        }

        [Fact]
        public void EachCallSendsItsMethodPathAndParams()
        {
            var client = new RecordingClient();
            var comms = new CTTRPCComms(client).SetAuthToken("tok");
            comms.ESigID = "sig";
            var document = new DALRINORItemIdentifier(TableID.RequirementDocuments, 12u);

            comms.GetFieldLabels();
            comms.GetFieldDefinitions(new HashSet<SupportedFieldDefinitionTypes> { SupportedFieldDefinitionTypes.Requirements });
            comms.GetMenuWithItems(4u, true, true);
            comms.CreateMenuItems(4u, new[] { new MenuItem { label = "Low" } });
            comms.UploadAttachment(document, "/tmp/spec.txt");
            comms.CreateLinks(document, new[] { new PeerLink { comment = "c" } });
            comms.CreateDocumentNodes(12u, new List<Node> { new Node { requirementID = 3 } });
            comms.GetRequirementTypes();
            comms.GetLinkDefinitions();
            comms.GetMenus();

            Assert.All(client.Requests, r => Assert.Equal("tok", r.AuthToken));
            Assert.Equal(new[] { "GetSubItems", "GetSubItems", "GetSubItems", "CreateSubItems", "CreateSubItems", "CreateSubItems", "CreateSubItems", "GetSubItems", "GetSubItems", "GetSubItems" },
                client.Requests.Select(r => CTTRPCConstants.GetMethodText(r.Method)));

            string PathOf(int i) => client.Payload(i)["path"].ToString(Formatting.None);
            Assert.Equal(Path((TableID.Project, null), (TableID.FieldDisplayNames, null)), PathOf(0));
            Assert.Equal(Path((TableID.Project, null), (TableID.FieldDefinitions, null)), PathOf(1));
            Assert.Equal("[\"requirementFields\"]", client.Payload(1)["params"]["expand"].ToString(Formatting.None));
            Assert.Equal(Path((TableID.Project, null), (TableID.PopupMenus, 4u)), PathOf(2));
            Assert.Equal("[\"items\",\"fields\"]", client.Payload(2)["params"]["expand"].ToString(Formatting.None));
            Assert.Equal(Path((TableID.Project, null), (TableID.PopupMenus, 4u), (TableID.PopupMenuItems, null)), PathOf(3));
            Assert.Equal("Low", (string)client.Payload(3)["params"]["itemsData"][0]["label"]);
            Assert.Equal("sig", (string)client.Payload(3)["eSig"]);
            Assert.Equal(Path((TableID.RequirementDocuments, 12u), (TableID.Attachments, null)), PathOf(4));
            Assert.Equal(("/tmp/spec.txt", "spec.txt"), (client.Requests[4].Filepath, client.Requests[4].Filename));
            Assert.Equal(Path((TableID.RequirementDocuments, 12u), (TableID.Links, null)), PathOf(5));
            Assert.Equal("c", (string)client.Payload(5)["params"]["linksData"][0]["comment"]);
            Assert.Equal(Path((TableID.RequirementDocuments, 12u), (TableID.Nodes, null)), PathOf(6));
            Assert.Equal(3, (int)client.Payload(6)["params"]["nodesData"][0]["requirementID"]);
            Assert.Equal(Path((TableID.Project, null), (TableID.Subtypes, null)), PathOf(7));
            Assert.Equal(Path((TableID.Project, null), (TableID.LinkDefinition, null)), PathOf(8));
            Assert.Equal(Path((TableID.Project, null), (TableID.PopupMenus, null)), PathOf(9));
        }

        [Fact]
        public void ResponsesBecomeResultsOrRequestExceptions()
        {
            var client = new RecordingClient { Answer = _ => RecordingClient.Ok("{\"appversion\":\"1.2\",\"build\":\"77\"}") };
            var comms = new CTTRPCComms(client);

            var version = comms.GetProductVersion();
            Assert.Equal(("1.2", "77"), (version.appversion, version.build));
            Assert.Equal("GetProductVersion", CTTRPCConstants.GetMethodText(client.Requests[0].Method));

            client.Answer = _ => new CTTRPCResponse { PayloadJson = "{\"status\":{\"code\":17},\"error\":{\"message\":\"Log in first\",\"code\":17}}" };
            var jsonFailure = Assert.Throws<CTTRPCRequestException>(() => comms.GetMenus());
            Assert.Equal(CmdStatus.cmdStat_NotLoggedIn, jsonFailure.ResultStatus);
            Assert.Equal("Get menus request failed. Log in first [cmdStat_NotLoggedIn]", jsonFailure.Message);

            client.Answer = _ => new CTTRPCResponse { CmdStat = CmdStatus.errorSocketConnect, ErrorMessage = "refused" };
            var transportFailure = Assert.Throws<CTTRPCRequestException>(() => comms.GetProductVersion());
            Assert.Equal(CmdStatus.errorSocketConnect, transportFailure.ResultStatus);
            Assert.Equal("refused", transportFailure.RPCErrorMessage);

            // With no status given the message ends in [none], and none is no success.
            Assert.EndsWith("[none]", new CTTRPCRequestException("Create failed").Message);
            Assert.False(DALRINORConstants.IsSuccess(CmdStatus.none));
        }

        static List<Requirement> Requirements(int count) =>
            Enumerable.Range(0, count).Select(i => new Requirement { tag = "R" + i }).ToList();

        static string Stubs(JArray sent, int start) =>
            new JObject { ["requirements"] = new JArray(sent.Select((_, i) => new JObject { ["id"] = start + i })) }.ToString(Formatting.None);

        [Fact]
        public void BulkCreateSendsBatchesOf250AndPinsErrorsOnTheirItems()
        {
            var client = new RecordingClient();
            client.Answer = request =>
            {
                var sent = (JArray)JObject.Parse(request.PayloadJson)["requirements"];
                // The second batch's first item is refused.
                return client.Requests.Count == 1
                    ? RecordingClient.Ok(Stubs(sent, 1000))
                    : RecordingClient.Ok("{\"requirements\":[],\"errors\":[{\"errorElementPath\":\"0/fields/1\",\"message\":\"unknown field\"}]}");
            };
            var comms = new CTTRPCComms(client) { ESigID = "sig" };
            var progress = new List<uint>();
            var emitter = new CTTRPCAsyncItemProgressEmitter();
            emitter.ProgressChanged += (message, done, total) => progress.Add(done);
            var requirements = Requirements(251);

            var result = comms.CreateRequirements(requirements, default, emitter);

            Assert.Equal(new[] { 250, 1 }, client.Requests.Select(r => ((JArray)JObject.Parse(r.PayloadJson)["requirements"]).Count));
            Assert.All(client.Requests, r => Assert.Equal("CreateItems", CTTRPCConstants.GetMethodText(r.Method)));
            Assert.Equal("sig", (string)client.Payload(0)["eSig"]);
            Assert.Equal(new uint[] { 250, 251 }, progress);
            Assert.Equal(251u, emitter.TotalItemsToProcessCount);
            var failure = Assert.Single(result.CreationFailures);
            Assert.Same(requirements[250], failure.Item);
            Assert.Equal(250, failure.ItemIndex);
            Assert.Equal(250, result.CreationSuccesses.Count);
            Assert.Equal(1000u, requirements[0].id);
        }

        [Fact]
        public void BulkUpdateStopsBetweenBatchesWhenCancelledAndReportsFailedBatches()
        {
            var cancellation = new CancellationTokenSource();
            var client = new RecordingClient();
            client.Answer = request =>
            {
                cancellation.Cancel();
                return new CTTRPCResponse { PayloadJson = "{\"status\":{\"code\":23},\"error\":{\"message\":\"bad batch\"}}" };
            };
            var comms = new CTTRPCComms(client);

            Assert.Throws<OperationCanceledException>(() => comms.UpdateRequirements(Requirements(300), cancellation.Token));
            Assert.Equal("UpdateItems", CTTRPCConstants.GetMethodText(Assert.Single(client.Requests).Method));

            // A refused batch marks each of its items as failed with the server's message.
            var result = new CTTRPCComms(client).CreateDocuments(new List<Document> { new Document(), new Document() });
            Assert.Equal(new[] { "bad batch", "bad batch" }, result.CreationFailures.Select(f => f.Error.message));
            Assert.Equal(new[] { 0, 1 }, result.CreationFailures.Select(f => f.ItemIndex));
        }

        [Fact]
        public void PeerLinkDefinitionsSupportOnlyTheirAllowedTypes()
        {
            var container = JsonConvert.DeserializeObject<LinkDefinitionContainer>(
                "{\"linkDefinitionsData\":[{\"id\":2,\"name\":\"Verifies\",\"allowedTypes\":[\"requirements\",\"testCases\"]}]}");

            var definition = Assert.Single(container.ToBusinessObjects());

            Assert.Equal(new HashSet<DALRINORPeerLinkDefinition.LinkableTypes> { DALRINORPeerLinkDefinition.LinkableTypes.Requirements, DALRINORPeerLinkDefinition.LinkableTypes.TestCases },
                definition.SupportedTypes);
        }

        class MenuVisitor : DALRINORFieldDefinitionVisitor<string>
        {
            public MenuVisitor() { DefaultReturn = "user or customer"; }
            public override string Visit(DALRINORFieldDefinitionMenu menuField) => "menu";
        }

        [Fact]
        public void UserCustomerMenusReachTheirOwnVisitorOverload()
        {
            var field = new DALRINORFieldDefinitionUserCustomerMenu(new DALRINORCompositeFieldIdentifier(TableID.Requirements, 3), "OWNER", "Owner", "Owner", false, false, true, uint.MaxValue, false);

            Assert.Equal("user or customer", field.Accept(new MenuVisitor()));
        }
    }
}
