using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXDotNetCore.RM;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.RM
{
    /// <remarks> The non-RPC equivalent is the CTTWSJsonDocument. There are no members unique to a
    /// Document Core Item when using RPC.</remarks>
    public class Document : CoreItem
    {

    }

    public class NodeContainer
    {
        public IList<Node> nodesData { get; set; } = new List<Node>();
    }

    /// <remarks> The non-RPC equivalent is the CTTWSJsonNode. </remarks>
    public class Node : ItemWithID
    {
        public uint? id { get; set; }
        public string outlineNumber { get; set; }
        public string tag { get; set; }
        public uint requirementID { get; set; }
        public ChildNodeContainer childNodes { get; set; } = new ChildNodeContainer();
    }

    public class ChildNodeContainer
    {
        public IList<Node> childNodesData { get; set; } = new List<Node>();
    }

    /// <remarks> The non-RPC equivalent is the CTTWSJsonRequirement. </remarks>
    public class Requirement : CoreItem
    {
        public RequirementTypeStub requirementType { get; set; }
    }

    public class RequirementTypeStub : ItemWithID
    {
        public uint? id { get; set; }
        public string label { get; set; }
    }

    /// <remarks> The non-RPC equivalent is the CTTWSJsonRequirementType. </remarks>
    public class RequirementType : RequirementTypeStub
    {
        public bool active { get; set; }
        public string description { get; set; }
        public string prefix { get; set; }
        public string suffix { get; set; }

        public DALRINORRequirementType ToBusinessObject()
        {
            // A missing id becomes the invalid record ID, so a business object with that ID means
            // the server sent no id.
            return new DALRINORRequirementType(id ?? RecordID.INVALID_RECORD_ID, label)
            {
                Active = active,
                Description = description,
                Prefix = prefix,
                Suffix = suffix,
            };
        }
    }

    public class RequirementTypeContainer
    {
        public List<RequirementType> requirementTypesData { get; set; }

        public List<DALRINORRequirementType> ToBusinessObjects()
        {
            var retVal = new List<DALRINORRequirementType>();
            // A reply without the array gives an empty list rather than throwing.
            if (requirementTypesData != null)
            {
                foreach (var d in requirementTypesData)
                {
                    retVal.Add(d.ToBusinessObject());
                }
            }
            return retVal;
        }
    }
}
