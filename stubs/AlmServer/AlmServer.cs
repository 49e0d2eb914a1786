// Stand-in for the ALM server that the RPC client (BelveNor) talks to through the native transport
// replacement (stubs/PELROBEXNetwork). It holds one project loaded from a data file (project.json),
// keeps what the calls create in memory, and answers each RPC method the client sends with the
// JSON shapes that its JsonTypes read. It is no real server: no users, no database, no security.
//
//   dotnet run --project stubs/AlmServer -- <port> [data file]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlmServerStandIn
{
    public class AlmServer : IDisposable
    {
        // Status codes and table ids, as the core library's CmdStatus and TableID number them.
        const uint OK = 0, RecordNotFound = 6, InvalidParameter = 11, UnsupportedCommand = 15, NotLoggedIn = 17, PartialContent = 2029;
        const long Project = 1886547818, FieldDisplayNames = 1718379630, FieldDefinitions = 1717855590, Subtypes = 1937072756,
            LinkDefinition = 1818519150, PopupMenus = 1915760692, PopupMenuItems = 1915760693, Attachments = 1635017576,
            Links = 1818848875, Nodes = 1915760689, Requirements = 1920036212, RequirementDocuments = 1919184244;

        static readonly Dictionary<string, string> FieldGroups = new Dictionary<string, string>
        {
            ["requirements"] = "requirementFields", ["documents"] = "documentFields"
        };
        static readonly Dictionary<long, string> ItemKinds = new Dictionary<long, string>
        {
            [Requirements] = "requirements", [RequirementDocuments] = "documents"
        };

        readonly JObject project;
        readonly Dictionary<string, List<JObject>> items = new Dictionary<string, List<JObject>> { ["requirements"] = new List<JObject>(), ["documents"] = new List<JObject>() };
        readonly object storeLock = new object();
        TcpListener listener;

        public AlmServer(string dataFile) => project = JObject.Parse(File.ReadAllText(dataFile));

        /// <summary>Listens on 127.0.0.1 at the port given (0: a free one) and returns that port.</summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Dispose() => listener?.Stop();

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var connection = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(connection));
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient connection)
        {
            using (connection)
            using (var stream = connection.GetStream())
            {
                try
                {
                    string method = ReadText(stream), requestID = ReadText(stream), authToken = ReadText(stream);
                    ReadText(stream); // client type
                    string payload = ReadText(stream), fileName = ReadText(stream);
                    byte[] file = ReadField(stream);
                    string answer;
                    lock (storeLock)
                    {
                        answer = Answer(method, ulong.Parse(requestID), authToken, payload, fileName, file);
                    }
                    WriteUInt(stream, OK);
                    WriteField(stream, Encoding.UTF8.GetBytes(answer));
                    WriteField(stream, new byte[0]);
                }
                catch (IOException) { }
            }
        }

        string Answer(string method, ulong requestID, string authToken, string payload, string fileName, byte[] file)
        {
            var response = new JObject { ["id"] = requestID, ["jsonrpc"] = "2.0" };
            uint status = OK;
            JToken result = null;
            string error = null;
            try
            {
                if (method != "GetProductVersion" && string.IsNullOrEmpty(authToken))
                {
                    throw new RpcFailure(NotLoggedIn, "Not logged in: the request carries no auth token.");
                }
                var request = JObject.Parse(string.IsNullOrEmpty(payload) ? "{}" : payload);
                switch (method)
                {
                    case "GetProductVersion": result = project["productVersion"]; break;
                    case "GetSubItems": result = GetSubItems(Path(request), request["params"] as JObject); break;
                    case "CreateSubItems": result = CreateSubItems(Path(request), request["params"] as JObject, fileName, file); break;
                    case "CreateItems": (result, status) = SaveItems(request, create: true); break;
                    case "UpdateItems": (result, status) = SaveItems(request, create: false); break;
                    default: throw new RpcFailure(UnsupportedCommand, $"The method {method} is not supported.");
                }
            }
            catch (RpcFailure failure)
            {
                (status, error) = (failure.Status, failure.Message);
            }
            catch (JsonException e)
            {
                (status, error) = (InvalidParameter, e.Message);
            }
            response["status"] = new JObject { ["code"] = status };
            if (error != null) response["error"] = new JObject { ["message"] = error, ["code"] = status };
            else response["result"] = result;
            return response.ToString(Formatting.None);
        }

        static List<(long type, uint? id)> Path(JObject request)
        {
            var steps = new List<(long, uint?)>();
            for (var step = request["path"]; step != null && step.Type == JTokenType.Object; step = step["subItems"])
            {
                steps.Add(((long)step["entityType"], (uint?)step["itemID"]));
            }
            return steps;
        }

        static RpcFailure Unsupported(List<(long type, uint? id)> path) =>
            new RpcFailure(UnsupportedCommand, "No such item path: " + string.Join("/", path.Select(p => p.type + (p.id.HasValue ? ":" + p.id : ""))));

        JToken GetSubItems(List<(long type, uint? id)> path, JObject parameters)
        {
            if (path.Count != 2 || path[0].type != Project) throw Unsupported(path);
            var expand = parameters?["expand"]?.Values<string>().ToList() ?? new List<string>();
            switch (path[1].type)
            {
                case FieldDisplayNames: return new JObject { ["fieldLabelsData"] = project["fieldLabelsData"] };
                case FieldDefinitions:
                    var definitions = new JObject();
                    foreach (string group in expand.Where(g => project["fieldDefinitions"][g] != null))
                    {
                        definitions[group] = project["fieldDefinitions"][group];
                    }
                    return definitions;
                case Subtypes: return new JObject { ["requirementTypesData"] = project["requirementTypesData"] };
                case LinkDefinition: return new JObject { ["linkDefinitionsData"] = project["linkDefinitionsData"] };
                case PopupMenus when path[1].id == null:
                    return new JObject { ["menusData"] = new JArray(project["menusData"].Select(m => new JObject { ["id"] = m["id"], ["name"] = m["name"] })) };
                case PopupMenus:
                    var menu = FindMenu(path[1].id.Value);
                    var answer = new JObject { ["id"] = menu["id"], ["name"] = menu["name"] };
                    if (expand.Contains("items")) answer["items"] = new JObject { ["itemsData"] = menu["items"] };
                    if (expand.Contains("fields")) answer["fields"] = new JObject { ["fieldsData"] = new JArray(FieldsUsingMenu((uint)menu["id"])) };
                    return answer;
                default: throw Unsupported(path);
            }
        }

        JObject FindMenu(uint id) =>
            project["menusData"].OfType<JObject>().FirstOrDefault(m => (uint)m["id"] == id) ?? throw new RpcFailure(RecordNotFound, $"There is no menu {id}.");

        /// <summary>The fields of every entity kind whose menu settings name this menu.</summary>
        IEnumerable<JObject> FieldsUsingMenu(uint menuID) =>
            from kind in ((JObject)project["fieldDefinitions"]).Properties()
            from field in Definitions(kind.Name)
            where (uint?)field["menu"]?["id"] == menuID
            select new JObject { ["id"] = field["id"], ["longName"] = field["longName"], ["itemType"] = kind.Name == "issueFields" ? "issues" : kind.Name.Replace("Fields", "s") };

        IEnumerable<JObject> Definitions(string group) =>
            project["fieldDefinitions"][group].SelectTokens("$..fieldCode").Select(code => (JObject)code.Parent.Parent);

        JObject FindItem(long type, uint? id)
        {
            if (!ItemKinds.TryGetValue(type, out string kind) || id == null) throw new RpcFailure(UnsupportedCommand, $"Items of type {type} hold no sub-items here.");
            return items[kind].FirstOrDefault(i => (uint)i["id"] == id) ?? throw new RpcFailure(RecordNotFound, $"There is no {kind} item {id}.");
        }

        /// <summary>Stores copies of the sent entries under the next free ids of that store.</summary>
        static JArray Numbered(JToken sent, JArray store, Action<JObject> fill = null)
        {
            var created = new JArray();
            foreach (JObject entry in sent ?? new JArray())
            {
                var copy = (JObject)entry.DeepClone();
                copy["id"] = NextID(store);
                fill?.Invoke(copy);
                store.Add(copy);
                created.Add(copy.DeepClone());
            }
            return created;
        }

        static uint NextID(IEnumerable<JToken> store) => store.Select(e => (uint)e["id"]).DefaultIfEmpty(0u).Max() + 1;

        static JArray Store(JObject owner, string name) => (JArray)(owner[name] ?? (owner[name] = new JArray()));

        JToken CreateSubItems(List<(long type, uint? id)> path, JObject parameters, string fileName, byte[] file)
        {
            if (path.Count == 3 && path[0].type == Project && path[1].type == PopupMenus && path[2].type == PopupMenuItems && path[1].id != null)
            {
                var menu = FindMenu(path[1].id.Value);
                return new JObject { ["itemsData"] = Numbered(parameters?["itemsData"], Store(menu, "items")) };
            }
            if (path.Count != 2) throw Unsupported(path);
            var item = FindItem(path[0].type, path[0].id);
            switch (path[1].type)
            {
                case Attachments when !string.IsNullOrEmpty(fileName):
                    var attachment = new JObject { ["filename"] = fileName, ["size"] = file.Length, ["created"] = DateTimeOffset.UtcNow };
                    return new JObject { ["attachmentsData"] = Numbered(new JArray(attachment), Store(item, "attachmentsData")) };
                case Links: return new JObject { ["linksData"] = Numbered(parameters?["linksData"], Store(item, "linksData")) };
                case Nodes when path[0].type == RequirementDocuments:
                    var nodes = Store(item, "nodesData");
                    return new JObject { ["nodesData"] = Numbered(parameters?["nodesData"], nodes, node => node["outlineNumber"] = (nodes.Count + 1).ToString()) };
                default: throw Unsupported(path);
            }
        }

        /// <summary>
        /// Creates or updates the requirements or documents of a bulk call. An item that names a field
        /// the project does not define, or an update of an unknown item, is reported in errors[] by its
        /// element path and the other items are saved.
        /// </summary>
        (JToken, uint) SaveItems(JObject request, bool create)
        {
            string kind = FieldGroups.Keys.FirstOrDefault(k => request[k] is JArray) ?? throw new RpcFailure(InvalidParameter, "The request holds no requirements or documents.");
            var definitions = Definitions(FieldGroups[kind]).ToList();
            var saved = new JArray();
            var errors = new JArray();
            var sent = (JArray)request[kind];
            for (int index = 0; index < sent.Count; ++index)
            {
                var item = (JObject)sent[index];
                var fields = (item["fields"] as JArray ?? new JArray()).OfType<JObject>().ToList();
                int unknown = fields.FindIndex(f => !definitions.Any(d => (int?)f["id"] == (int)d["id"] || ((string)f["label"] != null && (string)f["label"] == (string)d["label"])));
                JObject stored = create ? null : items[kind].FirstOrDefault(i => (uint?)i["id"] == (uint?)item["id"]);
                if (unknown >= 0)
                {
                    errors.Add(Error($"{index}/fields/{unknown}", $"The field {fields[unknown]["label"] ?? fields[unknown]["id"]} is not defined for {kind}."));
                }
                else if (!create && stored == null)
                {
                    errors.Add(Error($"{index}/id", $"There is no {kind} item {item["id"]}."));
                }
                else if (create)
                {
                    item["id"] = NextID(items[kind]);
                    item["number"] = items[kind].Count + 1;
                    items[kind].Add(item);
                    saved.Add(Stub(item));
                }
                else
                {
                    stored["fields"] = item["fields"];
                    saved.Add(Stub(stored));
                }
            }
            var result = new JObject { [kind] = saved };
            if (errors.Count > 0) result["errors"] = errors;
            return (result, errors.Count > 0 ? PartialContent : OK);
        }

        static JObject Error(string path, string message) =>
            new JObject { ["errorElementPath"] = path, ["message"] = message, ["statusCode"] = 23, ["code"] = "dataValidationError" };

        static JObject Stub(JObject item) => new JObject { ["id"] = item["id"], ["number"] = item["number"], ["tag"] = item["tag"] };

        static byte[] ReadField(Stream stream)
        {
            byte[] data = new byte[ReadUInt(stream)];
            ReadExactly(stream, data);
            return data;
        }

        static string ReadText(Stream stream) => Encoding.UTF8.GetString(ReadField(stream));

        static uint ReadUInt(Stream stream)
        {
            byte[] prefix = new byte[4];
            ReadExactly(stream, prefix);
            return (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(prefix, 0));
        }

        static void ReadExactly(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) throw new IOException("The connection closed early.");
            }
        }

        static void WriteUInt(Stream stream, uint value) => stream.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)value)), 0, 4);

        static void WriteField(Stream stream, byte[] data)
        {
            WriteUInt(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }

        class RpcFailure : Exception
        {
            public RpcFailure(uint status, string message) : base(message) => Status = status;
            public uint Status { get; }
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int port = 0;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: AlmServer <port> [data file]");
                Environment.Exit(2);
            }
            string dataFile = args.Length > 1 ? args[1] : System.IO.Path.Combine(AppContext.BaseDirectory, "project.json");
            using (var server = new AlmServer(dataFile))
            {
                Console.WriteLine($"ALM server stand-in: project from {dataFile}, listening on 127.0.0.1:{server.Start(port)}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
