/*
 * Wraps one CTTRPCClient in typed calls that read and change project data such as field labels and
 * definitions, requirement types, link definitions, menus, attachments, links, requirements,
 * documents and document nodes. Most public methods build a request with a builder, giving it the
 * current auth token, a path of table segments, optional params and a description, and send it
 * through SendAndHandleRequest, which returns the typed result. Create requests also carry the
 * ESigID, so AuthToken and ESigID must be set before calling. Each Async method runs its
 * synchronous twin on the thread pool. Bulk create and update of core items go through
 * ProcessBulkItemsRequest, which sends one request per batch and merges the results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXDotNetCore.Extensions;

using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;

using BelveNor.Extensions;
using BelveNor.JsonTypes;
using BelveNor.JsonTypes.RPC;
using BelveNor.JsonTypes.RPC.Configs;
using BelveNor.JsonTypes.RPC.Configs.FieldDefinitions;
using BelveNor.JsonTypes.RPC.Links;
using BelveNor.JsonTypes.RPC.RM;
using BelveNor.Requests;
using BelveNor.Responses;
using BelveNor.Utility;


namespace BelveNor {

    public class CTTRPCComms {

        #region PROPERTIES

        /// <summary>
        /// The only state of this class: the auth token and ESigID live on this client, and every
        /// request is sent through it.
        /// </summary>
        private CTTRPCClient RPCClient { get; set; }

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Builds connection info from host and port, passing null as its third argument, and gives
        /// the client the system temp folder from Path.GetTempPath(), as the second constructor
        /// also does.
        /// </summary>
        public CTTRPCComms(String hostname,
                           UInt16 port,
                           DALRINORRequestClientType clientType) {

            DALRINORServerConnectionInfo connectionInfo = new DALRINORServerConnectionInfo(hostname, port, null);

            RPCClient = new CTTRPCClient(connectionInfo, clientType, Path.GetTempPath());
        }

        public CTTRPCComms(DALRINORServerConnectionInfo connectionInfo,
                           DALRINORRequestClientType clientType) {

            RPCClient = new CTTRPCClient(connectionInfo, clientType, Path.GetTempPath());
        }

        /// <summary>
        /// Reuses an existing client connection instead of building one from connection details.
        /// </summary>
        public CTTRPCComms(ITTClient pelrobexClient) {

            RPCClient = new CTTRPCClient(pelrobexClient);
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Passes straight through to the client with no copy here. Builders read it when they are
        /// constructed, so a new token only affects calls made after it is set.
        /// </summary>
        public String AuthToken {
            get { return RPCClient.AuthToken; }
            set { RPCClient.AuthToken = value; }
        }

        /// <summary>
        /// Only the create requests (menu items, attachments, links, requirements, documents,
        /// nodes) attach this value. Get requests and UpdateRequirements do not send it.
        /// </summary>
        public String ESigID {
            get { return RPCClient.ESigID; }
            set { RPCClient.ESigID = value; }
        }

        /// <summary>
        /// Returns the same instance so a token can be set while chaining, as in new
        /// CTTRPCComms(info, type).SetAuthToken(token).
        /// </summary>
        public CTTRPCComms SetAuthToken(String authToken) {

            this.AuthToken = authToken;
            return this;
        }

        /// <summary>
        /// Uses a plain request with no auth token, and passes the description to
        /// SendAndHandleRequest directly rather than through a builder.
        /// </summary>
        public HALMServerVersion GetProductVersion() {

            var versionRequest = new CTTRPCRequest {
                Method = CTTRPCMethod.GetProductVersion
            };

            return RPCClient.SendAndHandleRequest<HALMServerVersion>(versionRequest, "Get product version");
        }

        /// <summary>
        /// Path is Project then FieldDisplayNames, with no params, so all labels come back in one
        /// response.
        /// </summary>
        public FieldLabelCollection GetFieldLabels() {

            var getFieldLabelsRequest = new CTTRPCGetSubItemsRequestBuilder(this.AuthToken)
                .AddItem(TableID.Project)
                .AddItem(TableID.FieldDisplayNames)
                .SetRequestDescription("Get field labels");

            return RPCClient.SendAndHandleRequest<FieldLabelCollection>(getFieldLabelsRequest);
        }

        /// <summary>
        /// Each requested type becomes one entry in the expand list, so only those types'
        /// definitions are expanded. An empty set still sends the request with an empty expand
        /// list.
        /// </summary>
        public FieldDefinitionsContainer GetFieldDefinitions(ISet<SupportedFieldDefinitionTypes> forTypes) {

            var expandItems = new CTTRPCExpandItemsParam();

            foreach (var typename in forTypes) {
                expandItems.expand.Add(FieldDefinitionsContainer.ConvertEntityTypeToFieldExpand(typename));
            }

            var getFieldDefinitionsRequest = new CTTRPCGetSubItemsRequestBuilder(this.AuthToken)
                .AddItem(TableID.Project)
                .AddItem(TableID.FieldDefinitions)
                .SetParam(expandItems)
                .SetRequestDescription("Get field definitions");

            return RPCClient.SendAndHandleRequest<FieldDefinitionsContainer>(getFieldDefinitionsRequest);
        }

        /// <summary>
        /// Runs the synchronous call on a thread pool thread; there is no cancellation, and any
        /// exception surfaces at the await.
        /// </summary>
        public async Task<FieldDefinitionsContainer> GetFieldDefinitionsAsync(ISet<SupportedFieldDefinitionTypes> forTypes) => 
            await Task.Run(() => GetFieldDefinitions(forTypes));

        public RequirementTypeContainer GetRequirementTypes() {

            var getRequirementTypesRequest = new CTTRPCGetSubItemsRequestBuilder(this.AuthToken)
                .AddItem(TableID.Project)
                .AddItem(TableID.Subtypes)
                .SetRequestDescription("Get %RQLS_L% types");

            return RPCClient.SendAndHandleRequest<RequirementTypeContainer>(getRequirementTypesRequest);
        }

        public async Task<RequirementTypeContainer> GetRequirementTypesAsync() => 
            await Task.Run(() => GetRequirementTypes());

        public LinkDefinitionContainer GetLinkDefinitions() {

            var getLinkDefinitionsRequest = new CTTRPCGetSubItemsRequestBuilder(this.AuthToken)
                .AddItem(TableID.Project)
                .AddItem(TableID.LinkDefinition)
                .SetRequestDescription("Get link definitions");

            return RPCClient.SendAndHandleRequest<LinkDefinitionContainer>(getLinkDefinitionsRequest);
        }

        public async Task<LinkDefinitionContainer> GetLinkDefinitionsAsync() => 
            await Task.Run(() => GetLinkDefinitions());

        public MenuContainer GetMenus() {

            var getMenusRequest = new CTTRPCGetSubItemsRequestBuilder(this.AuthToken)
                .AddItem(TableID.Project)
                .AddItem(TableID.PopupMenus)
                .SetRequestDescription("Get menus");

            return RPCClient.SendAndHandleRequest<MenuContainer>(getMenusRequest);
        }

        public async Task<MenuContainer> GetMenusAsync() => 
            await Task.Run(() => GetMenus());

        /// <summary>
        /// Defaults expand only "items". With both flags true the list holds "items" then "fields";
        /// with both false an empty expand param is still sent. The menu ID targets one menu under
        /// PopupMenus.
        /// </summary>
        public Menu GetMenuWithItems(RecordID         inMenuID,
                                     bool             bExpandItems  = true,
                                     bool             bExpandFields = false) {

            var expandItems = new CTTRPCExpandItemsParam();

            if (bExpandItems) {
                expandItems.AddExpand("items");
            }

            if (bExpandFields) {
                expandItems.AddExpand("fields");
            }

            var getMenuWithItemsRequest = new CTTRPCGetSubItemsRequestBuilder(this.AuthToken)
                .AddItem(TableID.Project)
                .AddItem(TableID.PopupMenus, inMenuID)
                .SetParam(expandItems)
                .SetRequestDescription("Get menu with items");

            return RPCClient.SendAndHandleRequest<Menu>(getMenuWithItemsRequest);
        }

        public async Task<Menu> GetMenuWithItemsAsync(RecordID inMenuID,
                                                      bool bExpandItems = true,
                                                      bool bExpandFields = false) => 
            await Task.Run(() => GetMenuWithItems(inMenuID, bExpandItems, bExpandFields));

        /// <summary>
        /// The items go under the itemsData key of a dynamic param object. The path is Project,
        /// then the given menu, then its PopupMenuItems. A null response gives null instead of
        /// throwing.
        /// </summary>
        public IList<MenuItem> CreateMenuItems(RecordID       inMenuID,
                                               IEnumerable<MenuItem> menuItems) {
            dynamic _params = new ExpandoObject();
            _params.itemsData = menuItems;

            var createItemRequest = new CTTRPCCreateSubItemsRequestBuilder(this.AuthToken)
                .AddItem(TableID.Project)
                .AddItem(TableID.PopupMenus, inMenuID)
                .AddItem(TableID.PopupMenuItems)
                .SetParam(_params)
                .SetRequestDescription("Create menu items")
                .SetESigID(this.ESigID);

            return RPCClient.SendAndHandleRequest<MenuItemContainer>(createItemRequest)?.itemsData;
        }

        /// <summary>
        /// Takes an ICollection, narrower than the IEnumerable the synchronous version accepts.
        /// </summary>
        public async Task<IList<MenuItem>> CreateMenuItemsAsync(RecordID            inMenuID,
                                                                ICollection<MenuItem> menuItems) => 
            await Task.Run(() => CreateMenuItems(inMenuID, menuItems));

        /// <summary>
        /// The file path is set before the item path. Only the first returned attachment is given
        /// back; a null response or list yields null, while an empty list makes the [0] index
        /// throw.
        /// </summary>
        public AttachmentStub UploadAttachment(DALRINORItemIdentifier itemIdentifier, String filePath, String originalFilename = null) {

            var createItemRequest = new CTTRPCCreateSubItemsRequestBuilder(this.AuthToken)
                .SetFilePath(filePath, originalFilename)
                .AddItem(itemIdentifier)
                .AddItem(TableID.Attachments)
                .SetRequestDescription("Add attachment")
                .SetESigID(this.ESigID);

            return RPCClient.SendAndHandleRequest<AttachmentStubContainer>(createItemRequest)?.attachmentsData?[0];
        }

        public async Task<AttachmentStub> UploadAttachmentAsync(DALRINORItemIdentifier itemIdentifier,
                                                                String             filePath,
                                                                String             originalFilename = null) => 
            await Task.Run(() => UploadAttachment(itemIdentifier, filePath, originalFilename));

        /// <summary>
        /// Links are sent under the linksData key using the key-value form of SetParam.
        /// </summary>
        public CTTRPCBulkLinkResult CreateLinks(DALRINORItemIdentifier itemIdentifier,
                                                IEnumerable<Link> links) {

            var createItemRequest = new CTTRPCCreateSubItemsRequestBuilder(this.AuthToken)
                .AddItem(itemIdentifier)
                .AddItem(TableID.Links)
                .SetParam("linksData", links)
                .SetRequestDescription("Create links")
                .SetESigID(this.ESigID);

            CTTRPCBulkLinkResult result = RPCClient.SendAndHandleRequest<CTTRPCBulkLinkResult>(createItemRequest);

            // Stamps the target item onto the result so a caller holding several results can tell
            // which item each belongs to.
            result.ItemIdentifier = itemIdentifier;

            return result;
        }

        public async Task<CTTRPCBulkLinkResult> CreateLinksAsync(DALRINORItemIdentifier itemIdentifier,
                                                                 IEnumerable<Link> links) => 
            await Task.Run(() => CreateLinks(itemIdentifier, links));

        /// <summary>
        /// Copies the requirements into a CoreItem list so the shared bulk path can handle them,
        /// targeting the Requirements table.
        /// </summary>
        public CTTRPCAggregateCoreItemResults CreateRequirements(ICollection<Requirement>     requirements,
                                                                 CancellationToken            cancellationToken = default,
                                                                 ITTItemProgressEmitter       progressEmitter   = null) => 
            CreateCoreItems(TableID.Requirements, "Create %RQLP_L%", requirements.Cast<CoreItem>().ToList(), cancellationToken, progressEmitter);

        public CTTRPCAggregateCoreItemResults UpdateRequirements(ICollection<Requirement>     requirements,
                                                                 CancellationToken            cancellationToken = default,
                                                                 ITTItemProgressEmitter       progressEmitter   = null) {
            // Update requests get a description but no ESigID, unlike the create path in
            // CreateCoreItems.
            var requestBuilder = new CTTRPCUpdateItemsRequestBuilder(this.AuthToken)
                .SetRequestDescription("Update %RQLP_L%");

            return ProcessBulkItemsRequest(TableID.Requirements, requirements.Cast<CoreItem>().ToList(), requestBuilder, cancellationToken, progressEmitter);
        }

        public CTTRPCAggregateCoreItemResults CreateDocuments(ICollection<Document>     documents,
                                                              CancellationToken         cancellationToken = default,
                                                              ITTItemProgressEmitter    progressEmitter   = null) =>
            CreateCoreItems(TableID.RequirementDocuments, "Create %DCLP_L%", documents.Cast<CoreItem>().ToList(), cancellationToken, progressEmitter);

        /// <summary>
        /// Unlike the menu calls, the path starts at the document record itself with no Project
        /// segment. Nodes go under nodesData, and a null response yields null.
        /// </summary>
        public IList<Node> CreateDocumentNodes(RecordID   documentID,
                                               IList<Node> nodes) {
            dynamic _params = new ExpandoObject();
            _params.nodesData = nodes;

            var createItemRequest = new CTTRPCCreateSubItemsRequestBuilder(this.AuthToken)
                .AddItem(TableID.RequirementDocuments, documentID)
                .AddItem(TableID.Nodes)
                .SetParam(_params)
                .SetRequestDescription("Create %RDUS_L% Entries")
                .SetESigID(this.ESigID);

            return RPCClient.SendAndHandleRequest<NodeContainer>(createItemRequest)?.nodesData;
        }

        #endregion
        
        #region PRIVATE METHODS

        /// <summary>
        /// Builds one create builder with description and ESigID, then hands it to the shared
        /// batching routine, which reuses it for every batch.
        /// </summary>
        private CTTRPCAggregateCoreItemResults CreateCoreItems(TableID                   coreItemType,
                                                               String                    requestDescription,
                                                               ICollection<CoreItem>     coreItems,
                                                               CancellationToken         cancellationToken,
                                                               ITTItemProgressEmitter    progressEmitter = null) {

            var requestBuilder = new CTTRPCCreateItemsRequestBuilder(this.AuthToken)
                                        .SetRequestDescription(requestDescription)
                                        .SetESigID(this.ESigID);
            return ProcessBulkItemsRequest(coreItemType, coreItems, requestBuilder, cancellationToken, progressEmitter);
        }

        /// <summary>
        /// The same builder is resent for every batch, so its RequestParams must be a dictionary.
        /// The wrong type fails with CTTRPCException on the first batch, before anything is sent.
        /// </summary>
        private CTTRPCAggregateCoreItemResults ProcessBulkItemsRequest(TableID                coreItemType,
                                                                       ICollection<CoreItem>  coreItems,
                                                                       ITTRPCRequestBuilder   requestBuilder,
                                                                       CancellationToken      cancellationToken,
                                                                       ITTItemProgressEmitter progressEmitter = null) {

            // Starts empty, so an empty input returns an empty aggregate without any request or
            // progress update.
            var result = new CTTRPCAggregateCoreItemResults(new List<CoreItem>(), new CTTRPCBulkCoreItemsResult());

            if (coreItems.Any()) {

                // Items go to the server in batches of at most MaxItemListSize (250), one request
                // per batch. For example, 600 requirements give three requests of 250, 250 and 100.
                IList<IList<CoreItem>> batches = coreItems.Partition(CTTRPCJsonConstants.MaxItemListSize);

                if (progressEmitter != null) {
                    // Set once, before any batch is sent, so progress can be reported as a share
                    // of the whole input.
                    progressEmitter.TotalItemsToProcessCount = (uint)coreItems.Count;
                }
                
                foreach (IList<CoreItem> batch in batches) {

                    // Checked only between batches. A cancel throws OperationCanceledException, so
                    // batches already sent stay on the server but their merged results are not
                    // returned.
                    cancellationToken.ThrowIfCancellationRequested();

                    // Tested on every pass even though the same builder is used each time.
                    if (!(requestBuilder.RequestParams is IDictionary<String, Object> requestParams)) {
                        throw new CTTRPCException("Cannot process bulk request if the request params is not a dictionary based object.");
                    }

                    // This overwrites the previous batch under the same key, so each request
                    // carries only its own batch. The key comes from the table ID, for example the
                    // requirements entry for Requirements.
                    requestParams[CTTRPCJsonConstants.TableIDNameMap[coreItemType]] = batch;

                    CTTRPCBulkCoreItemsResult batchResult = null;
                    try {
                        // A CTTRPCRequestException is turned into a failed result for every item
                        // in the batch, carrying the server's error message, and the loop moves
                        // on. Any other exception ends the whole call. For example, if the second
                        // of three batches is rejected, the first and third still go through.
                        batchResult = RPCClient.SendAndHandleRequest<CTTRPCBulkCoreItemsResult>(requestBuilder);
                    } catch (CTTRPCRequestException e) {
                        batchResult = new CTTRPCBulkCoreItemsResult(e.RPCErrorMessage, batch.Count);
                    }

                    if (progressEmitter != null) {
                        // Reported after success and failure alike, so the emitted count always
                        // reaches the total set above once all batches have been tried.
                        progressEmitter.EmitStatus((uint)batch.Count);
                    }

                    result.MergeInResult(batch, batchResult);
                }
            }

            // Each batch is paired with its own results, so the aggregate covers the full input list.
            return result;
        }

        #endregion
    }
}
