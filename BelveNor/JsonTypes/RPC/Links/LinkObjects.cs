using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXDotNetCore.Links;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Dynamic;

namespace BelveNor.JsonTypes.RPC.Links
{
    /// <remarks> The non-RPC equivalent is the CTTWSJsonLink. </remarks>
    public class Link : ItemWithID
    {
        public uint? id { get; set; }
        /// <summary> The user supplied comment indicating the intent of the Link. </summary>
        public string comment { get; set; }

        /// <summary>
        /// The direction of the Link using the perspective of the Core Item in 'links'. For example, if a Parent/Child
        /// link and its type is 'childItem', the Core Item is the child of the returned items.
        /// </summary>
        public LinkType type { get; set; }
        /// <summary>
        /// The LinkDefinition of this Link. This type is PELROBEX's template for what types of links are allowed (including
        /// what types of Parent-Child relationships are acceptable) and what trigger suspect behavior. Even when
        /// automatic suspects is disabled, the link definition setting will be seen for Peer and Parent-Child links.
        /// Client UIs use this in the Traceability/Coverage views.
        /// </summary>
        public LinkDefinitionStub linkDefinition { get; set; }
    }
    public class PeerLink : Link
    {
        public IList<LinkedItem> peers { get; set; } = new List<LinkedItem>();
    }
    public class ParentChildLink : Link
    {
        public ParentChildLinkedItems parentChildren { get; set; } = new ParentChildLinkedItems();
    }
    public class ParentChildLinkedItems
    {
        public LinkedItem parent { get; set; }
        public IList<LinkedItem> children { get; set; } = new List<LinkedItem>();
    }

    public class ParentWorkflowRestriction
    {
        public bool openChildPreventsClosingParent { get; set; }
        public bool closedParentPreventsChildReopen { get; set; }
    }
    public class ChildWorkflowRestriction
    {
        public bool openParentPreventsClosingChild { get; set; }
        public bool closedChildPreventsParentReopen { get; set; }
    }
    public class ParentChildInfo
    {
        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public List<ItemType> allowedParentTypes { get; set; } = new List<ItemType>();
        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public List<ItemType> allowedChildTypes { get; set; } = new List<ItemType>();

        public virtual ITTParentChildWorkflowRestriction CreateWorkflowRestriction()
        {
            return null;
        }
    }
    public class ParentChildInfo_ParentRestriction : ParentChildInfo
    {
        public ParentWorkflowRestriction parentRestricts { get; set; }

        public override ITTParentChildWorkflowRestriction CreateWorkflowRestriction()
        {
            return new DALRINORParentWorkflowRestriction()
            {
                OpenChildPreventsClosingParent = parentRestricts.openChildPreventsClosingParent,
                ClosedParentPreventsChildReopen = parentRestricts.closedParentPreventsChildReopen
            };
        }
    }
    public class ParentChildInfo_ChildRestriction : ParentChildInfo
    {
        public ChildWorkflowRestriction childRestricts { get; set; }

        public override ITTParentChildWorkflowRestriction CreateWorkflowRestriction()
        {
            return new DALRINORChildWorkflowRestriction()
            {
                OpenParentPreventsClosingChild = childRestricts.openParentPreventsClosingChild,
                ClosedChildPreventsParentReopen = childRestricts.closedChildPreventsParentReopen
            };
        }
    }

    public class ParentInfoConverter : CTTRPCAbstractJsonTypeConverter<WorkflowRestrictionType, ParentChildInfo>
    {
        public ParentInfoConverter()
        {
            // Parent-child info names its subtype in workflowRestrictionType instead of type.
            IdentifierProperty = "workflowRestrictionType";
        }

        /// <summary>
        /// invalid has no case below, so a missing or unreadable restriction type yields a null
        /// ParentChildInfo.
        /// </summary>
        public override WorkflowRestrictionType DefaultType => WorkflowRestrictionType.invalid;

        public override ParentChildInfo CreateNewItemOfType(WorkflowRestrictionType fieldType)
        {
            ParentChildInfo retVal = null;
            switch (fieldType)
            {
                case WorkflowRestrictionType.noRestriction:
                    retVal = new ParentChildInfo();
                    break;
                case WorkflowRestrictionType.parentRestricts:
                    retVal = new ParentChildInfo_ParentRestriction();
                    break;
                case WorkflowRestrictionType.childRestricts:
                    retVal = new ParentChildInfo_ChildRestriction();
                    break;
            }
            return retVal;
        }
    }

    public class LinkDefinitionStub : ItemWithID
    {
        public string name { get; set; }
        /// <summary>
        /// Defaults to 0 rather than null, so a definition built in code without an id still passes
        /// 0 to the business object.
        /// </summary>
        public uint? id { get; set; } = 0;
    }

    /// <remarks> The non-RPC equivalent is CTTWSJsonLinkDefinition. </remarks>
    public class LinkDefinition : LinkDefinitionStub
    {

        public string description { get; set; } = string.Empty;
        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public List<ItemType> allowedTypes { get; set; } = new List<ItemType>();
        public bool commentRequired { get; set; }
        public bool allowDependentSuspects { get; set; }
        public uint maxItems { get; set; }
        /// <summary>
        /// The converter picks which ParentChildInfo subclass to build from
        /// workflowRestrictionType.
        /// </summary>
        [JsonConverter(typeof(ParentInfoConverter))]
        /// <summary>
        /// This represents a condition where peer and parent-child link definitions both appear on the json. This is
        /// why the jsonconverter is there. It is up to you to decide what to do if peer links appear in a parent-child
        /// structure. You could throw an exception, or call the peersMustCloseInOrder func.
        /// </summary>
        public ParentChildInfo parentChild { get; set; }
        public bool itemsMustCloseInOrder { get; set; }
        public bool itemsMustReopenInInverseOrder { get; set; }

        /// <summary>
        /// Converts PELROBEX RPC Types to DALRINOR Peer Link Types. 
        /// </summary>
        /// <remarks>
        /// PELROBEX will not permit some of these. For example, you cannot create a link between a requirement and 
        /// lab test run item.
        /// </remarks>
        public static DALRINORPeerLinkDefinition.LinkableTypes ConvertRPCTypeToLinkType(ItemType itemType)
        {
            // Item types with no case also map to Defects, so an unknown type is not told
            // apart from issues.
            DALRINORPeerLinkDefinition.LinkableTypes retVal = DALRINORPeerLinkDefinition.LinkableTypes.Defects;
            switch (itemType)
            {
                // The TT API calls it an issue.
                case ItemType.issues:
                    retVal = DALRINORPeerLinkDefinition.LinkableTypes.Defects;
                    break;
                case ItemType.testCases:
                    retVal = DALRINORPeerLinkDefinition.LinkableTypes.TestCases;
                    break;
                case ItemType.testRuns:
                    retVal = DALRINORPeerLinkDefinition.LinkableTypes.TestRuns;
                    break;
                case ItemType.requirements:
                    retVal = DALRINORPeerLinkDefinition.LinkableTypes.Requirements;
                    break;
                case ItemType.documents:
                    retVal = DALRINORPeerLinkDefinition.LinkableTypes.Documents;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Because a set is returned, two RPC types that both fall back to Defects collapse
        /// into one entry.
        /// </summary>
        public static ISet<DALRINORPeerLinkDefinition.LinkableTypes> ConvertRPCTypesToLinkTypes(IList<ItemType> itemTypes)
        {
            HashSet<DALRINORPeerLinkDefinition.LinkableTypes> retVal = new HashSet<DALRINORPeerLinkDefinition.LinkableTypes>();
            foreach(var i in itemTypes)
            {
                retVal.Add(ConvertRPCTypeToLinkType(i));
            }
            return retVal;
        }

        public DALRINORPeerLinkDefinition ToBusinessObject()
        {
            DALRINORPeerLinkDefinition retVal = null;
            // Whether parentChild is present decides the link kind; a failed restriction-type
            // parse leaves it null and the definition is read as a peer link.
            if(parentChild != null)
            {
                retVal = ToParentChildLinkDefinition();
            }
            else
            {
                retVal = ToPeerLinkDefinition();
            }
            return retVal;
        }

        private DALRINORPeerLinkDefinition ToPeerLinkDefinition()
        {
            DALRINORPeerLinkDefinition retVal = new DALRINORPeerLinkDefinition(name, id.HasValue ? (RecordID)id.Value : null)
            {
                Description = description,
                RequiresComment = commentRequired,
                AllowMarkingDependentsSuspect = allowDependentSuspects,
                MaxItems = maxItems,
                PeerWorkflowRestriction = new DALRINORPeerWorkflowRestriction()
                {
                    PeersMustCloseInOrder = itemsMustCloseInOrder,
                    PeersMustReopenInInverseOrder = itemsMustReopenInInverseOrder
                }
            };
            retVal.ResetSupportedTypes(ConvertRPCTypesToLinkTypes(allowedTypes));
            return retVal;
        }

        private DALRINORParentChildLinkDefinition ToParentChildLinkDefinition()
        {
            // AllowMarkingDependentsSuspect is not copied for parent-child definitions, unlike
            // peer definitions.
            var retVal = new DALRINORParentChildLinkDefinition(name, id.HasValue ? (RecordID)id.Value : null)
            {
                Description = description,
                RequiresComment = commentRequired,
                MaxItems = maxItems,
                PeerWorkflowRestriction = new DALRINORPeerWorkflowRestriction()
                {
                    PeersMustCloseInOrder = itemsMustCloseInOrder,
                    PeersMustReopenInInverseOrder = itemsMustReopenInInverseOrder
                },
            };
            retVal.ResetSupportedTypes(ConvertRPCTypesToLinkTypes(allowedTypes));
            retVal.SetAllowedParentTypes(ConvertRPCTypesToLinkTypes(parentChild.allowedParentTypes));
            retVal.SetAllowedChildTypes(ConvertRPCTypesToLinkTypes(parentChild.allowedChildTypes));
            // Null for noRestriction; the restriction subclasses throw NullReferenceException if
            // their restricts object is missing from the JSON.
            retVal.ParentChildWorkflowRestriction = parentChild.CreateWorkflowRestriction();

            return retVal;
        }
    }
    public class LinkDefinitionContainer
    {
        public List<LinkDefinition> linkDefinitionsData { get; set; } = new List<LinkDefinition>();

        public List<DALRINORPeerLinkDefinition> ToBusinessObjects()
        {
            var retVal = new List<DALRINORPeerLinkDefinition>();
            foreach(var d in linkDefinitionsData)
            {
                retVal.Add(d.ToBusinessObject());
            }
            return retVal;
        }
    }

    public class LinkedItem
    {
        public uint itemID { get; set; }
        public ItemType itemType { get; set; }
    }
}
