using PELROBEXDotNetCore.Constants;
using BelveNor.JsonTypes.RPC.Fields;
using BelveNor.JsonTypes.RPC.Links;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelveNor.JsonTypes.RPC
{
    /// <summary> The non-RPC equivalent to this type definition is the CTTWSJsonChangeSetItem. </summary>
    public class CoreItem : CoreItemStub
    {
        public IList<Field> fields { get; set; }
        public LinkedItemContainer links { get; set; }
        public AttachmentContainer attachments { get; set; }
    }
    public class LinkedItemContainer
    {
        public IList<Link> linksData { get; set; }
    }

    /// <summary> The non-RPC equivalent to this object is the CTTWSJsonAttachment. </summary>
    /// <remarks> Use this if you want to populate an object with certain attachment data without invoking the behavior
    /// of all of the items members. </remarks>
    /// <example> If you just want to get the IDs of attachments on an item:
    /// <code>
    /// {
    ///  "fields": [
    ///    {
    ///      "id": 2,
    ///      "type": "string",
    ///      "string": "This requirement does something."
    ///     }
    ///   ],
    ///   "links": [
    ///     {
    ///       "id": 12578,
    ///       "linkDefinition": {},
    ///       "peers": []
    ///     }
    ///   ],
    ///  "attachments":[
    ///     { "id": 2 },
    ///     { "id": 4 }
    ///   ]
    /// }
    /// </code>
    /// </example>
    public class AttachmentStub : ItemWithID
    {
        public string encodedFileID { get; set; }
        public uint? id { get; set; }
        public string filename { get; set; }
    }
    public class AttachmentStubContainer
    {
        public IList<AttachmentStub> attachmentsData { get; set; }
    }

    /// <remarks> The non-RPC equivalent is the CTTWSJsonAttachment. </remarks>
    public class Attachment : AttachmentStub
    {
        /// <summary> DateTime Only. String values are not supported. </summary>
        public DateTimeOffset created { get; set; }
        public DateTimeOffset modified { get; set; }
        public long size { get; set; }
    }
    public class AttachmentContainer
    {
        public IList<Attachment> attachmentsData { get; set; }
    }

    /// <summary> Use this if you want to populate an object with certain Core Item data without invoking the behavior
    /// of all of the items members. The stub is considered abstract. You should not directly create this object since
    /// the Core Item type does not contain fields, links etc.
    /// </summary>
    /// <remarks> The non-RPC equivalent to this object is the CTTWSJsonChangeSetItemStub.
    /// </remarks>
    public class CoreItemStub : ItemWithID
    {
        public string httpURL { get; set; }
        // The disconnected nature of this type occurs due to what the RPC update function accepts for Item objects.
        public uint? id { get; set; }
        public uint number { get; set; }
        public string tag { get; set; }
        public string ttSudioURL { get; set; }
    }

    /// <summary>
    /// Picks the concrete subtype from a discriminator property before populating, since Json.NET
    /// cannot build an abstract or polymorphic target on its own.
    /// </summary>
    public abstract class CTTRPCAbstractJsonTypeConverter<TENUM, TOBJECT> : Newtonsoft.Json.JsonConverter
    {
        /// <summary>
        /// Property to read from the JObject to determine the type of the JSON object.
        /// </summary>
        /// <value> Defaults to typeProperty. </value>
        public string IdentifierProperty { get; set; } = "type";
        /// <summary>
        /// What type value to use if the type property is missing from the JSON object.
        /// </summary>
        public abstract TENUM DefaultType { get; }

        public abstract TOBJECT CreateNewItemOfType(TENUM fieldType);
        public override bool CanRead => true;
        /// <summary>
        /// Writing is turned off so serializing falls back to the default contract; WriteJson is
        /// never reached while this stays false.
        /// </summary>
        public override bool CanWrite => false;
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(TOBJECT);
        }

        public override object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;           

            JObject jsonObject = JObject.Load(reader);

            // DefaultType stays in use when the property is missing (the indexer returns null and
            // Value throws) or the text names no enum member.
            var fieldType = DefaultType;
            try
            {
                fieldType = (TENUM)Enum.Parse(typeof(TENUM), jsonObject[IdentifierProperty].Value<string>());
            }
            catch (Exception e)
            {
                // The generic definition is logged so the message names the open type rather than
                // a long closed generic name.
                Type surroundingType = typeof(TOBJECT);
                if(surroundingType.IsGenericType)
                {
                    surroundingType = surroundingType.GetGenericTypeDefinition();
                }

                Serilog.Log.Error(e, "Failed to parse item type {typeProperty} from JSON object to C# object {objectType}.", 
                    IdentifierProperty, surroundingType.Name);

            }
            // A type with no matching case may come back as null, and the JSON object is then read
            // as null without throwing.
            var target = CreateNewItemOfType(fieldType);

            // Populate the object properties
            if(target != null)
            {
                // Populate fills the already chosen subtype from a fresh reader over the buffered
                // object, because the original reader has already moved past it.
                serializer.Populate(jsonObject.CreateReader(), target);
            }

            return target;
        }

        public override void WriteJson(JsonWriter writer, Object value, JsonSerializer serializer)
        {
            throw new InvalidOperationException("Use default serialization.");
        }

    }

    public class HALMServerVersion
    {
        /// <summary>
        /// The Version number of PELROBEX
        /// </summary>
        /// <value>e.g. 12.4.104.104</value>
        public string appversion { get; set; }
        /// <summary>
        /// The Build number of PELROBEX
        /// </summary>
        /// <value>e.g. 1604040</value>
        public string build { get; set; }
    }

    public class RPCError
    {
        public string message { get; set; }
        public int statusCode { get; set; }
        public string code { get; set; }
        public string errorElementPath { get; set; }
    }

    // This is the payload that is inside of the JSON Web Token. It contains information about PELROBEX.
    // This token is created during the provision method and typically lasts for 24 hours.
    // You can do things like get the current PELROBEX version and database version using the information.
    public class Token
    {
        /// <summary>
        /// The short names match the claim keys in the token's JSON payload, so they cannot be
        /// renamed without a JsonProperty attribute.
        /// </summary>
        public string apk { get; set; }
        public DateTimeOffset exp { get; set; }
        public DateTimeOffset iat { get; set; }
        public bool ignoreDefaults { get; set; }
        public bool ignoreRelationships { get; set; }
        public bool ignoreRequired { get; set; }
        public string iss { get; set; }
        public string jti { get; set; }
        public string lic { get; set; }
        public uint pid { get; set; }
        public string pnm { get; set; }
        public string pud { get; set; }
        public uint usr { get; set; }
        public string ver { get; set; }
    }
}
