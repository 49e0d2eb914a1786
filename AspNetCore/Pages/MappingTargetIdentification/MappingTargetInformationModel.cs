/*
 * Builds, for one page request, the list of what a ReqIF mapping file may target on the server:
 * the editable fields of requirement documents and of requirements, the active requirement types,
 * and every dropdown menu with its values. OnGet fetches labels, field definitions, types and
 * menus through the shared comms, builds the two entities with Entity, and then lists, for each
 * menu, the fields of each entity that use it. The Safe* strings tie these parts together, because
 * a menu field's SafeMenuIdentifier equals the identifier of the menu entry it links to.
 */
using System.Collections.Generic;
using System.Linq;
using BelveNor;
using BelveNor.JsonTypes;
using BelveNor.Utility;
using Microsoft.AspNetCore.Mvc.RazorPages;
using PELROBEXCore;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXDotNetCore.Fields;
using PELROBEXDotNetCore.Fields.Menus;
using PELROBEXDotNetCore.RM;

namespace ReqIFExchange.Pages.MappingTargetIdentification
{
    public class DALRINORTargetField
    {
        public string Name { get; set; }
        public string SafeIdentifier { get; set; }
        public string FieldTypeName { get; set; }
        public DALRINORFieldCode FieldCode { get; set; }
        /// <summary>
        /// Entity gives every field of one entity the same list instance, so a change to it shows
        /// in all of them.
        /// </summary>
        public IList<DALRINORRequirementType> AllowedForSubtypes { get; set; } = new List<DALRINORRequirementType>();
    }

    /// <summary>A dropdown field, linked to the list of its values.</summary>
    public class DALRINORTargetMenuField : DALRINORTargetField
    {
        public RecordID MenuID { get; set; }
        /// <summary>
        /// Built with SafeIdentifierOf, the same function that names the menu entries in
        /// TargetMenus, so it matches the entry for the same ID.
        /// </summary>
        public string SafeMenuIdentifier => DALRINORReqIFTargetMenu.SafeIdentifierOf(MenuID);
    }

    public class DALRINORReqIFTargetType
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>The fields and, for requirements, the types that a ReqIF import can map to.</summary>
    public class DALRINORReqIFTargetEntity
    {
        public string EntityName { get; set; }
        public ReqIFTypeIdentifier TypeIdentifier { get; set; }
        /// <summary>
        /// The lower-case enum name, "document" or "requirement"; it starts every field identifier
        /// of the entity.
        /// </summary>
        public string SafeEntityIdentifier => TypeIdentifier.EntityType.ToString().ToLowerInvariant();
        public IList<DALRINORTargetField> TargetFields { get; set; }
        public IList<DALRINORReqIFTargetType> TargetTypes { get; set; }
        public IList<string> TargetTypesHeadings { get; set; }
    }

    public class DALRINORReqIFTargetMenuFieldReference
    {
        public string FieldName { get; set; }
        public string SafeFieldIdentifier { get; set; }
    }

    public class DALRINORReqIFTargetTypeReference
    {
        public string EntityName { get; set; }
        public IList<DALRINORReqIFTargetMenuFieldReference> FieldReferences { get; set; }
    }

    public class DALRINORReqIFTargetMenu
    {
        public string Name { get; set; }
        public string SafeMenuIdentifier { get; set; }
        public IList<DALRINORReqIFTargetTypeReference> TypeReferences { get; set; }
        public IList<string> Values { get; set; }

        /// <summary>
        /// String concatenation turns the RecordID into text, so the identifier follows its
        /// ToString.
        /// </summary>
        public static string SafeIdentifierOf(RecordID menuID) => "menu-" + menuID;
    }

    public class DALRINORReqIFMappingTargetModel
    {
        public IList<DALRINORReqIFTargetEntity> TargetEntities { get; set; }
        public IList<DALRINORReqIFTargetMenu> TargetMenus { get; set; }
    }

    /// <summary>The values a ReqIF mapping file may name, read from the project the server holds.</summary>
    public class MappingTargetInformationModel : PageModel
    {
        readonly CTTRPCComms comms;

        public MappingTargetInformationModel(CTTRPCComms comms) => this.comms = comms;

        public string ProjectName { get; private set; }
        public DALRINORReqIFMappingTargetModel MappingTargetModel { get; private set; }

        public void OnGet()
        {
            ProjectName = new CTTRPCToken(comms.AuthToken).GetProjectName();
            var labels = new DALRINORFieldLabelLookup(comms.GetFieldLabels().ToBusinessObjects());
            var fields = new DALRINORFieldDefinitionLookup(comms.GetFieldDefinitions(new HashSet<SupportedFieldDefinitionTypes>
                { SupportedFieldDefinitionTypes.Requirements, SupportedFieldDefinitionTypes.RequirementDocuments }).ToBusinessObjects());
            var types = new DALRINORRequirementTypeLookup(comms.GetRequirementTypes().ToBusinessObjects());
            // Makes one GetMenuWithItems request per menu that GetMenus lists, so the number of
            // requests grows with the number of menus.
            var menus = new DALRINORMenuLookup(comms.GetMenus().menusData
                .Select(menu => comms.GetMenuWithItems((uint)menu.id.Value).ToBusinessObject()).ToList());
            // Inactive types are left out both of the selectable types and of each requirement
            // field's allowed subtypes.
            var activeTypes = types.GetRequirementTypes().Where(type => type.Active).ToList();

            // Order matters, because the lines below reach the requirement entity as entities[1].
            // Documents get an empty type list.
            var entities = new List<DALRINORReqIFTargetEntity>
            {
                Entity(ReqIFTypeIdentifier.EntityTypeEnum.Document, TableID.RequirementDocuments, labels, fields, menus, new List<DALRINORRequirementType>()),
                Entity(ReqIFTypeIdentifier.EntityTypeEnum.Requirement, TableID.Requirements, labels, fields, menus, activeTypes),
            };
            // Only the requirement entity gets types and headings; the document entity's
            // TargetTypes and TargetTypesHeadings stay null.
            entities[1].TargetTypes = activeTypes.Select(type => new DALRINORReqIFTargetType { Name = type.Name, Description = type.Description }).ToList();
            entities[1].TargetTypesHeadings = new List<string> { "Type", "Description" };

            // For each menu, adds one reference per entity that has fields linked to that menu. A
            // menu that no editable field uses is still listed with its values, but with an empty
            // TypeReferences.
            MappingTargetModel = new DALRINORReqIFMappingTargetModel
            {
                TargetEntities = entities,
                TargetMenus = menus.Menus.Select(menu => new DALRINORReqIFTargetMenu
                {
                    Name = menu.Name,
                    SafeMenuIdentifier = DALRINORReqIFTargetMenu.SafeIdentifierOf(menu.Id),
                    Values = menu.MenuItems.Select(item => item.Name).ToList(),
                    TypeReferences = entities
                        .Select(entity => new DALRINORReqIFTargetTypeReference
                        {
                            EntityName = entity.EntityName,
                            FieldReferences = entity.TargetFields.OfType<DALRINORTargetMenuField>().Where(field => field.MenuID == menu.Id)
                                .Select(field => new DALRINORReqIFTargetMenuFieldReference { FieldName = field.Name, SafeFieldIdentifier = field.SafeIdentifier }).ToList()
                        })
                        .Where(reference => reference.FieldReferences.Count > 0).ToList()
                }).ToList()
            };
        }

        /// <summary>The editable fields of one item kind; those of a dropdown with a known menu link to its values.</summary>
        static DALRINORReqIFTargetEntity Entity(ReqIFTypeIdentifier.EntityTypeEnum kind, TableID table, DALRINORFieldLabelLookup labels,
            DALRINORFieldDefinitionLookup fields, DALRINORMenuLookup menus, IList<DALRINORRequirementType> allowedTypes)
        {
            // The entity's name is the server's upper-case singular label for the table.
            var entity = new DALRINORReqIFTargetEntity { EntityName = labels.GetUpperCaseSingular(table), TypeIdentifier = new ReqIFTypeIdentifier(kind) };
            // Read-only definitions are filtered out, so only editable fields remain.
            entity.TargetFields = fields.GetFieldDefinitions(new DALRINORFieldDefinitionFilter(table) { IncludeReadonly = false })
                .Select(definition =>
                {
                    // A menu field whose menu is not among the fetched menus becomes a plain
                    // field, so it never links to a menu entry that doesn't exist.
                    var field = definition is DALRINORFieldDefinitionMenu menu && menus.GetMenuByID(menu.MenuID) != null
                        ? new DALRINORTargetMenuField { MenuID = menu.MenuID }
                        : new DALRINORTargetField();
                    field.Name = definition.Label;
                    // For example, a requirement field whose code without delimiters is "ABC" gets
                    // "requirement-field-abc".
                    field.SafeIdentifier = entity.SafeEntityIdentifier + "-field-" + definition.FieldCode.FieldCodeWithoutDelimiters.ToLowerInvariant();
                    field.FieldTypeName = definition.GetFieldTypeName().UppercaseName;
                    field.FieldCode = definition.FieldCode;
                    field.AllowedForSubtypes = allowedTypes;
                    return field;
                }).ToList();
            return entity;
        }
    }
}
