// Example for the libraries: the RPC client's CTTRPCComms over the transport, against the ALM server
// stand-in, with the core library's lookups built from what comes back.
//   dotnet run --project examples/RpcExample -- <port> [auth token]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BelveNor;
using BelveNor.JsonTypes;
using BelveNor.JsonTypes.RPC;
using BelveNor.JsonTypes.RPC.Configs;
using BelveNor.JsonTypes.RPC.Fields;
using BelveNor.JsonTypes.RPC.Links;
using BelveNor.JsonTypes.RPC.RM;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using PELROBEXDotNetCore.Fields.Menus;
using PELROBEXDotNetCore.Links;
using PELROBEXDotNetCore.RM;
using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;

static class Program
{
    /// <summary>
    /// Exits with 0 after a full run and 1 when the server refuses a request. A missing or
    /// unparsable port in args[0] throws before any connection is made, and other exceptions are
    /// not caught.
    /// </summary>
    static int Main(string[] args)
    {
        ushort port = ushort.Parse(args[0]);
        // Disposed when Main returns, whether Run finished or a refusal was handled.
        using var network = new CTTALMNetworkModule();
        // Connects to the local machine on the given port; the optional second argument replaces
        // the default token.
        var comms = new CTTRPCComms("127.0.0.1", port, DALRINORRequestClientType.ClientUndefined)
            .SetAuthToken(args.Length > 1 ? args[1] : "example-token");
        try
        {
            Run(comms);
            return 0;
        }
        catch (CTTRPCRequestException e)
        {
            Console.WriteLine("Request refused: " + e.Message);
            return 1;
        }
    }

    static void Run(CTTRPCComms comms)
    {
        var version = comms.GetProductVersion();
        Console.WriteLine($"Server version {version.appversion}, build {version.build}");

        // Built from the labels the server returned and then used to fill the tokens in the sample
        // string.
        var labels = new DALRINORFieldLabelLookup(comms.GetFieldLabels().ToBusinessObjects());
        Console.WriteLine($"Field labels: \"Create %RQLP_L% and %DCLP_L%\" reads \"{labels.ReplaceFieldLabelsInString("Create %RQLP_L% and %DCLP_L%")}\"");

        // Holds every value of SupportedFieldDefinitionTypes, so definitions of all supported
        // kinds are requested.
        var kinds = new HashSet<SupportedFieldDefinitionTypes>((SupportedFieldDefinitionTypes[])Enum.GetValues(typeof(SupportedFieldDefinitionTypes)));
        var fieldList = comms.GetFieldDefinitions(kinds).ToBusinessObjects();
        var fields = new DALRINORFieldDefinitionLookup(fieldList);
        Console.WriteLine($"Field definitions: {fieldList.Count}; requirement field \"priority\" is {fields.GetFieldDefinitionByName(TableID.Requirements, "priority")}");

        var types = new DALRINORRequirementTypeLookup(comms.GetRequirementTypes().ToBusinessObjects());
        var functional = types.GetRequirementTypeByName("Functional");
        Console.WriteLine($"Requirement types: {string.Join(", ", types.GetRequirementTypes().Select(t => t.Name))}; Functional has prefix {functional.Prefix}");

        var links = new DALRINORLinkDefinitionLookup(comms.GetLinkDefinitions().ToBusinessObjects());
        var verifies = links.GetLinkDefinition("verifies");
        Console.WriteLine($"Link definitions: \"Verifies\" joins {string.Join(" and ", verifies.SupportedTypes)}; parent-child: {string.Join(", ", links.GetParentChildLinks().Select(l => l.Name))}");

        Console.WriteLine($"Menus: {string.Join(", ", comms.GetMenus().menusData.Select(m => m.name))}");
        // Adds one item to menu 1. Reading created[0] assumes the call returns at least one item.
        var created = comms.CreateMenuItems(1u, new[] { new MenuItem { label = "Urgent" } });
        Console.WriteLine($"Created menu item {created[0].label} with id {created[0].id}");
        var priority = comms.GetMenuWithItems(1u, true, true);
        // Built from menu 1 alone, fetched after the new item was created, so the lookup by the
        // label Urgent can see it.
        var menus = new DALRINORMenuLookup(new List<DALRINORMenu> { priority.ToBusinessObject() });
        Console.WriteLine($"Menu {priority.name}: {string.Join(", ", priority.items.itemsData.Select(i => i.label))}; used by {string.Join(", ", priority.fields.fieldsData.Select(f => f.itemType + " " + f.longName))}; \"Urgent\" has id {menus.GetMenuItem(1u, "Urgent").Id}");

        // Three requirements; the second also carries a Colour field after its Summary.
        var requirements = new List<Requirement>
        {
            Requirement("Log in with a password"),
            Requirement("Paint the login page", new StringField { label = "Colour", @string = "blue" }),
            Requirement("Answer within a second"),
        };
        // Successes and failures come back in separate lists, so both loops run and either may be
        // empty.
        var result = comms.CreateRequirements(requirements);
        foreach (var success in result.CreationSuccesses)
            Console.WriteLine($"Created requirement {success.ItemIndex} with id {success.RPCStub.id}, number {success.RPCStub.number}");
        foreach (var failure in result.CreationFailures)
            Console.WriteLine($"Requirement {failure.ItemIndex} failed at {failure.Error.errorElementPath}: {failure.Error.message}");

        // Replaces the first requirement's fields with only a new Summary before sending it as an
        // update.
        requirements[0].fields = new List<Field> { new StringField { label = "Summary", @string = "Log in with a passphrase" } };
        var updated = comms.UpdateRequirements(new[] { requirements[0] });
        // Single throws unless exactly one success came back.
        Console.WriteLine($"Updated requirement id {updated.CreationSuccesses.Single().RPCStub.id}");

        var document = new Document { fields = new List<Field> { new StringField { label = "Name", @string = "Login specification" } } };
        var documentResult = comms.CreateDocuments(new[] { document });
        Console.WriteLine($"Created document with id {document.id}, number {documentResult.CreationSuccesses.Single().RPCStub.number}");

        // Reads the ids that the create call set on these objects; if an id is still null, .Value
        // throws.
        var first = new DALRINORItemIdentifier(TableID.Requirements, requirements[0].id.Value);
        // Links the first and third requirements through definition 1, named Related, with the
        // third as the peer.
        var link = new PeerLink
        {
            comment = "same feature",
            linkDefinition = new LinkDefinitionStub { id = 1, name = "Related" },
            peers = { new LinkedItem { itemID = requirements[2].id.Value, itemType = ItemType.requirements } }
        };
        var linkResult = comms.CreateLinks(first, new[] { link });
        Console.WriteLine($"Created link {linkResult.linksData.Single().id} from requirement {first.RecordID} to {requirements[2].id}");

        string file = Path.Combine(Path.GetTempPath(), "login-notes.txt");
        File.WriteAllText(file, "Notes on the login page.\n");
        // The file's size is printed from disk alongside the server's answer.
        var attachment = comms.UploadAttachment(first, file);
        Console.WriteLine($"Uploaded attachment {attachment.filename} ({new FileInfo(file).Length} bytes) with id {attachment.id}");

        // Adds the first and third requirements to the new document as two nodes, in this order.
        var nodes = comms.CreateDocumentNodes(document.id.Value, new List<Node>
        {
            new Node { requirementID = requirements[0].id.Value },
            new Node { requirementID = requirements[2].id.Value },
        });
        Console.WriteLine($"Document nodes: {string.Join(", ", nodes.Select(n => $"{n.outlineNumber} (requirement {n.requirementID}, id {n.id})"))}");
    }

    /// <summary>
    /// Each requirement is tagged with its summary and gets a Summary field first, followed by any
    /// extra fields in the order given.
    /// </summary>
    static Requirement Requirement(string summary, params Field[] more) => new Requirement
    {
        tag = summary,
        fields = new List<Field> { new StringField { label = "Summary", @string = summary } }.Concat(more).ToList()
    };
}
