/*
 * Tests of CTTRPCComms without a network: RecordingClient replaces the transport, stores each
 * request and answers through a replaceable function, so a test can script replies per call and
 * read back the JSON that was sent. The tests cover batching, progress and cancellation of bulk
 * creates and updates, how per-batch errors map back to items, merging of aggregate results, link
 * definition conversion and visitor dispatch.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using BelveNor;
using BelveNor.JsonTypes;
using BelveNor.JsonTypes.RPC;
using BelveNor.JsonTypes.RPC.Configs;
using BelveNor.JsonTypes.RPC.Fields;
using BelveNor.JsonTypes.RPC.Links;
using BelveNor.JsonTypes.RPC.RM;
using BelveNor.Responses;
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
        /// <summary>
        /// Requests are recorded before Answer runs, so an Answer function can read Requests.Count
        /// to tell which call it serves.
        /// </summary>
        public readonly List<CTTRPCRequest> Requests = new List<CTTRPCRequest>();
        /// <summary>
        /// By default every call gets an empty successful result.
        /// </summary>
        public Func<CTTRPCRequest, CTTRPCResponse> Answer = _ => Ok("{}");

        public DALRINORServerConnectionInfo ServerInfo => new DALRINORServerConnectionInfo();
        public string TempDirectory { get; set; }

        public CTTRPCResponse SendRequest(CTTRPCRequest request)
        {
            Requests.Add(request);
            return Answer(request);
        }

        /// <summary>
        /// Wraps a result in a JSON-RPC 2.0 envelope with status code 0, the shape the comms treat
        /// as success.
        /// </summary>
        public static CTTRPCResponse Ok(string resultJson) =>
            new CTTRPCResponse { PayloadJson = "{\"id\":1,\"jsonrpc\":\"2.0\",\"status\":{\"code\":0},\"result\":" + resultJson + "}" };

        public JObject Payload(int index) => JObject.Parse(Requests[index].PayloadJson);
    }

    public class RPCCommsTests
    {
        [Fact]
        public void RequestExceptionWithoutStatusEndsInNone()
        {
            // An exception built without a status ends its message with [none], and none does not
            // count as success.
            Assert.EndsWith("[none]", new CTTRPCRequestException("Create failed").Message);
            Assert.False(DALRINORConstants.IsSuccess(CmdStatus.none));
        }

        /// <summary>
        /// Distinct tags make each item a separate object, so a failure can be matched to its own
        /// item by identity.
        /// </summary>
        static List<Requirement> Requirements(int count) =>
            Enumerable.Range(0, count).Select(i => new Requirement { tag = "R" + i }).ToList();

        /// <summary>
        /// Builds a success result with one stub per sent item, IDs counting up from start: 250
        /// items from 1000 get 1000 to 1249.
        /// </summary>
        static string Stubs(JArray sent, int start) =>
            new JObject { ["requirements"] = new JArray(sent.Select((_, i) => new JObject { ["id"] = start + i })) }.ToString(Formatting.None);

        [Fact]
        public void BulkCreateSendsBatchesOf250AndPinsErrorsOnTheirItems()
        {
            var client = new RecordingClient();
            // The first batch succeeds whole; the second gets no stubs and one error whose leading
            // 0 is an index within that batch.
            client.Answer = request =>
            {
                var sent = (JArray)JObject.Parse(request.PayloadJson)["requirements"];
                // The second batch's first item is refused.
                return client.Requests.Count == 1
                    ? RecordingClient.Ok(Stubs(sent, 1000))
                    : RecordingClient.Ok("{\"requirements\":[],\"errors\":[{\"errorElementPath\":\"0/fields/1\",\"message\":\"unknown field\"}]}");
            };
            // ESigID goes out as eSig in the payload, checked on the first request below.
            var comms = new CTTRPCComms(client) { ESigID = "sig" };
            var progress = new List<uint>();
            var emitter = new CTTRPCAsyncItemProgressEmitter();
            emitter.ProgressChanged += (message, done, total) => progress.Add(done);
            var requirements = Requirements(251);
            requirements[0].fields = new List<Field> { new DateField { label = "Due Date", date = new DateTimeOffset(2024, 3, 5, 0, 0, 0, TimeSpan.Zero) } };

            // Dates go out in the Gregorian calendar whatever the thread culture.
            var culture = CultureInfo.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar by default, so culture-sensitive formatting
            // would write a different year; the finally restores the culture even if the call
            // throws.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            CTTRPCAggregateCoreItemResults result;
            try { result = comms.CreateRequirements(requirements, default, emitter); }
            finally { CultureInfo.CurrentCulture = culture; }

            // 251 items go out as a batch of 250 and then a batch of 1.
            Assert.Equal(new[] { 250, 1 }, client.Requests.Select(r => ((JArray)JObject.Parse(r.PayloadJson)["requirements"]).Count));
            Assert.All(client.Requests, r => Assert.Equal("CreateItems", CTTRPCConstants.GetMethodText(r.Method)));
            Assert.Equal("sig", (string)client.Payload(0)["eSig"]);
            // Progress is raised after each batch with the running count, 250 and then 251.
            Assert.Equal(new uint[] { 250, 251 }, progress);
            Assert.Equal(251u, emitter.TotalItemsToProcessCount);
            var failure = Assert.Single(result.CreationFailures);
            // Error index 0 in the second batch maps to item 250 overall, the 250 items of the
            // first batch plus 0.
            Assert.Same(requirements[250], failure.Item);
            Assert.Equal(250, failure.ItemIndex);
            Assert.Equal(250, result.CreationSuccesses.Count);
            // The first stub's ID, 1000, is written back into the first item.
            Assert.Equal(1000u, requirements[0].id);
            Assert.Contains("\"date\":\"2024-03-05\"", client.Requests[0].PayloadJson);

            // A merged aggregate keeps its failures and successes on their own items.
            var merged = new CTTRPCAggregateCoreItemResults(Requirements(2), new CTTRPCBulkCoreItemsResult { requirements = { new CoreItemStub { id = 1 }, new CoreItemStub { id = 2 } } });
            // Indexes in the merged-in result are offset by the two items already held: its
            // refused item lands at 2 and its success at 3, after the first result's 0 and 1.
            merged.MergeInResult(new CTTRPCAggregateCoreItemResults(Requirements(2), new CTTRPCBulkCoreItemsResult("refused", 1) { requirements = { new CoreItemStub { id = 3 } } }));
            Assert.Equal(2, Assert.Single(merged.CreationFailures).ItemIndex);
            Assert.Equal(new[] { 0, 1, 3 }, merged.CreationSuccesses.Select(success => success.ItemIndex));

            // The plain emitter adds each batch to its count, with or without a subscriber.
            var plain = new CTTRPCItemProgressEmitter();
            comms.CreateRequirements(Requirements(3), default, plain);
            Assert.Equal(3u, plain.ProcessedItemCount);
        }

        [Fact]
        public void BulkUpdateStopsBetweenBatchesWhenCancelledAndReportsFailedBatches()
        {
            var cancellation = new CancellationTokenSource();
            var client = new RecordingClient();
            // Each answer cancels the token and returns a non-zero status with an error message.
            client.Answer = request =>
            {
                cancellation.Cancel();
                return new CTTRPCResponse { PayloadJson = "{\"status\":{\"code\":23},\"error\":{\"message\":\"bad batch\"}}" };
            };
            var comms = new CTTRPCComms(client);

            // 300 items need two batches of at most 250, but the cancellation requested during the
            // first call stops the loop before the second is sent.
            Assert.Throws<OperationCanceledException>(() => comms.UpdateRequirements(Requirements(300), cancellation.Token));
            Assert.Equal("UpdateItems", CTTRPCConstants.GetMethodText(Assert.Single(client.Requests).Method));

            // A refused batch marks each of its items as failed with the server's message.
            var result = new CTTRPCComms(client).CreateDocuments(new List<Document> { new Document(), new Document() });
            Assert.Equal(new[] { "bad batch", "bad batch" }, result.CreationFailures.Select(f => f.Error.message));
            // Failure indexes are the items' positions in the refused batch.
            Assert.Equal(new[] { 0, 1 }, result.CreationFailures.Select(f => f.ItemIndex));
        }

        [Fact]
        public void PeerLinkDefinitionsSupportOnlyTheirAllowedTypes()
        {
            // allowedTypes holds the JSON spellings, which the conversion maps onto LinkableTypes
            // members.
            var container = JsonConvert.DeserializeObject<LinkDefinitionContainer>(
                "{\"linkDefinitionsData\":[{\"id\":2,\"name\":\"Verifies\",\"allowedTypes\":[\"requirements\",\"testCases\"]}]}");

            var definition = Assert.Single(container.ToBusinessObjects());

            Assert.Equal(new HashSet<DALRINORPeerLinkDefinition.LinkableTypes> { DALRINORPeerLinkDefinition.LinkableTypes.Requirements, DALRINORPeerLinkDefinition.LinkableTypes.TestCases },
                definition.SupportedTypes);
        }

        /// <summary>
        /// Only the plain menu overload is overridden; other overloads are expected to return
        /// DefaultReturn.
        /// </summary>
        class MenuVisitor : DALRINORFieldDefinitionVisitor<string>
        {
            public MenuVisitor() { DefaultReturn = "user or customer"; }
            public override string Visit(DALRINORFieldDefinitionMenu menuField) => "menu";
        }

        [Fact]
        public void UserCustomerMenusReachTheirOwnVisitorOverload()
        {
            var field = new DALRINORFieldDefinitionUserCustomerMenu(new DALRINORCompositeFieldIdentifier(TableID.Requirements, 3), "OWNER", "Owner", "Owner", false, false, true, uint.MaxValue, false);

            // Getting the default instead of "menu" shows that Accept calls the user/customer
            // overload, not the plain menu one.
            Assert.Equal("user or customer", field.Accept(new MenuVisitor()));
        }
    }
}
