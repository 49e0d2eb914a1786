/*
 * Unit tests for the in-memory rule tables: field and command security with per-subtype tables
 * that fall back to subtype 0, field-code normalisation and label substitution, lookups of field
 * definitions, menus, links and requirement types, a named single-instance mutex, and list and
 * string helpers. Each test builds its own lookup objects, so the tests share no state apart from
 * the static Summary identifier and the Rule factory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXDotNetCore.Extensions;
using PELROBEXDotNetCore.Fields;
using PELROBEXDotNetCore.Fields.Menus;
using PELROBEXDotNetCore.Helpers;
using PELROBEXDotNetCore.Links;
using PELROBEXDotNetCore.RM;
using PELROBEXDotNetCore.Security;
using Xunit;

namespace Libraries.Tests
{
    public class CoreRulesTests
    {
        /// <summary>
        /// Field 7 of the Requirements table; Rule defaults to the same field ID, so rules built
        /// without a fieldID apply to this identifier.
        /// </summary>
        static readonly DALRINORCompositeFieldIdentifier Summary = new DALRINORCompositeFieldIdentifier(TableID.Requirements, 7);

        /// <summary>
        /// Builds one security entry for a Requirements field; its mode decides whether the
        /// restriction applies to Add or to Edit queries.
        /// </summary>
        static DALRINORJsonFieldSecurity Rule(DALRINORFieldSecurityMode mode, DALRINORFieldSecurityRestriction restriction, int fieldID = 7) =>
            new DALRINORJsonFieldSecurity { entityType = TableID.Requirements, fieldID = fieldID, mode = mode, restriction = restriction };

        [Fact]
        public void FieldSecurityFollowsModeAndSubtype()
        {
            var lookup = new DALRINORFieldSecurityLookup();
            // Entries added without a RecordID go to subtype 0, the table that subtypes without
            // their own table fall back on.
            lookup.AddFieldSecurities(new[] { Rule(DALRINORFieldSecurityMode.Edit, DALRINORFieldSecurityRestriction.ViewOnly) });
            // A second entry for the same field merges its mode in.
            lookup.AddFieldSecurities(new[] { Rule(DALRINORFieldSecurityMode.Add, DALRINORFieldSecurityRestriction.Hidden) });
            // Subtype 5 gets its own Edit entry, so queries naming RecordID 5 see Hidden instead
            // of subtype 0's ViewOnly.
            lookup.AddFieldSecurities(new[] { Rule(DALRINORFieldSecurityMode.Edit, DALRINORFieldSecurityRestriction.Hidden) }, (RecordID)5u);

            // ViewOnly allows viewing but not editing; the Add-mode entry merged in above hides
            // the field in Add mode only, leaving Edit mode at ViewOnly.
            Assert.False(lookup.CanUserEditField(DALRINORFieldSecurityMode.Edit, Summary));
            Assert.True(lookup.CanUserViewField(DALRINORFieldSecurityMode.Edit, Summary));
            Assert.False(lookup.CanUserViewField(DALRINORFieldSecurityMode.Add, Summary));
            Assert.False(lookup.CanUserViewField(DALRINORFieldSecurityMode.Edit, Summary, (RecordID)5u));
            // The least restriction over subtypes 0 (ViewOnly) and 5 (Hidden).
            Assert.True(lookup.CanUserViewFieldAnySubtype(DALRINORFieldSecurityMode.Edit, Summary));
            // Editing over any subtype stays false because neither ViewOnly nor Hidden allows
            // editing.
            Assert.False(lookup.CanUserEditFieldAnySubtype(DALRINORFieldSecurityMode.Edit, Summary));

            // A subtype without a table falls back to subtype 0; one with a table but not this field does not.
            lookup.AddFieldSecurities(new[] { Rule(DALRINORFieldSecurityMode.Edit, DALRINORFieldSecurityRestriction.Hidden, 8) }, (RecordID)6u);
            // Subtype 9 has no table, so it inherits subtype 0's ViewOnly; subtype 6 has a table
            // holding only field 8, so field 7 gets ReadWrite, the restriction of a field with no
            // entry.
            Assert.Equal(DALRINORFieldSecurityRestriction.ViewOnly, lookup.GetRestriction(DALRINORFieldSecurityMode.Edit, Summary, (RecordID)9u));
            Assert.Equal(DALRINORFieldSecurityRestriction.ReadWrite, lookup.GetRestriction(DALRINORFieldSecurityMode.Edit, Summary, (RecordID)6u));
        }

        [Fact]
        public void CommandSecurityFallsBackToSubtypeZero()
        {
            var lookup = new DALRINORSecurityLookup();
            // Each subtype holds a list of allow flags, one per command, and subtype 3's list is
            // shorter than subtype 0's.
            lookup.AddSecurityOptions(new List<bool> { false, true });
            lookup.AddSecurityOptions(new List<bool> { true }, (RecordID)3u);

            Assert.False(lookup.CanUserDo(DALRINORCommandSecurity.AddDefect));
            Assert.True(lookup.CanUserDo(DALRINORCommandSecurity.AddDefect, (RecordID)3u));
            // As the asserts expect, a command beyond subtype 3's one-entry list takes subtype 0's
            // value, and one beyond both lists is denied.
            Assert.True(lookup.CanUserDo(DALRINORCommandSecurity.ViewDefect, (RecordID)3u));
            Assert.False(lookup.CanUserDo(DALRINORCommandSecurity.EditDefect, (RecordID)3u));
        }

        [Fact]
        public void FieldCodesNormaliseAndLabelsReplaceThem()
        {
            // Codes compare equal regardless of case and surrounding percent signs, and FieldCode
            // holds the upper-case form wrapped in percent signs.
            Assert.Equal(new DALRINORFieldCode("%rqlp_l%"), new DALRINORFieldCode("RQLP_L"));
            Assert.Equal("%RQLP_L%", new DALRINORFieldCode("rqlp_l").FieldCode);

            // The fourth argument of each label is the text used in place of its code, as the
            // asserts below show.
            var labels = new DALRINORFieldLabelLookup(new List<DALRINORFieldLabel>
            {
                new DALRINORFieldLabel(null, "RQLP_L", "requirements", "stories", null),
                new DALRINORFieldLabel(null, "DCUS_L", "Document", "Spec", null),
            });
            // A known code in any case is replaced, a doubled percent sign becomes a single one,
            // and an unknown code such as %XYZ% is left as written.
            Assert.Equal("Create stories at 100% for %XYZ%", labels.ReplaceFieldLabelsInString("Create %rqlp_l% at 100%% for %XYZ%"));
            Assert.Equal("Spec", labels.GetUpperCaseSingular(TableID.RequirementDocuments));
            // A code with no label gives the text <unknown> instead of null.
            Assert.Equal("<unknown>", labels.GetLabel("RQUS_L"));
        }

        [Fact]
        public void LookupsFindByCodeNameAndID()
        {
            var summary = new DALRINORFieldDefinitionSingleLineString(Summary, "SUMMARY", "Title", "Title", false, false, true);
            var named = new DALRINORFieldDefinitionSingleLineString(new DALRINORCompositeFieldIdentifier(TableID.Requirements, 8), "NOTE", "Summary", "Summary", true, false, true);
            var deleted = new DALRINORFieldDefinitionBoolean(new DALRINORCompositeFieldIdentifier(TableID.Requirements, 9), "OLD", "Old", "Old", true, true, true);
            // The definitions differ in their boolean flags; the one held in deleted is expected
            // to be invisible to every lookup below, including the filtered list.
            var fields = new DALRINORFieldDefinitionLookup(new List<DALRINORFieldDefinition> { summary, named, deleted });

            // Code lookup ignores case and percent signs, so "%summary%" finds the definition
            // whose code is SUMMARY.
            Assert.Same(summary, fields.GetFieldDefinition(TableID.Requirements, "%summary%"));
            // Name lookup ignores case: "SUMMARY" finds the definition named Summary, not the one
            // whose code is SUMMARY.
            Assert.Same(named, fields.GetFieldDefinitionByName(TableID.Requirements, "SUMMARY"));
            // When a string is both one definition's code and another's name, the code match wins.
            Assert.Same(summary, fields.GetFieldDefinitionByCodeOrName(TableID.Requirements, "Summary"));
            Assert.Same(named, fields.GetFieldDefinition(new DALRINORCompositeFieldIdentifier(TableID.Requirements, 8)));
            Assert.Null(fields.GetFieldDefinition(TableID.Requirements, "OLD"));
            // Lookups are per table, so the same code under Defects finds nothing.
            Assert.Null(fields.GetFieldDefinition(TableID.Defects, "SUMMARY"));
            // The filtered list keeps the order the definitions were given in and drops the
            // deleted one.
            Assert.Equal(new[] { summary, named }, fields.GetFieldDefinitions(new DALRINORFieldDefinitionFilter(TableID.Requirements)));

            var menu = new DALRINORMenu { Name = "Priority", Id = 4u, MenuItems = { new DALRINORMenuItem(1u, "High") } };
            var menus = new DALRINORMenuLookup(new List<DALRINORMenu> { menu });
            Assert.Same(menu, menus.GetMenuByID(4u));
            Assert.Equal(1u, (uint)menus.GetMenuItem(4u, "High").Id);
            // Menu item lookup by name is case sensitive, unlike the field and link lookups.
            Assert.Null(menus.GetMenuItem(4u, "high"));

            var link = new DALRINORPeerLinkDefinition("Related", 2u);
            var links = new DALRINORLinkDefinitionLookup(new List<DALRINORPeerLinkDefinition> { link });
            // Link names match regardless of case; a blank name matches nothing.
            Assert.Same(link, links.GetLinkDefinition("related"));
            Assert.Same(link, links.GetLinkDefinition((RecordID)2u));
            Assert.Null(links.GetLinkDefinition(" "));

            var type = new DALRINORRequirementType(3u, "Functional");
            var types = new DALRINORRequirementTypeLookup(new List<DALRINORRequirementType> { type });
            Assert.Same(type, types.GetRequirementTypeByName("Functional"));
            // An identifier built from the Subtypes table and ID 3 finds the same type as its name
            // does.
            Assert.Same(type, types.GetRequirementTypeByIdentifier(new DALRINORTypeIdentifier(TableID.Subtypes, 3u)));
        }

        [Fact]
        public void SingleInstanceReleasesAMutexItTookOverAbandoned()
        {
            string id = Guid.NewGuid().ToString();
            // The first holder's thread ends without disposing it.
            var holder = new Thread(() => new DALRINORSingleSystemInstance(0, id));
            holder.Start();
            holder.Join();

            // The instance that takes over the abandoned mutex must release it on Dispose, or the
            // next thread could not acquire it.
            new DALRINORSingleSystemInstance(1000, id).Dispose();

            Exception next = null;
            // A separate thread is needed because a .NET Mutex is re-entrant for its owning
            // thread; an exception there would not reach the test, so it is captured in next and
            // checked after Join.
            var after = new Thread(() => { try { new DALRINORSingleSystemInstance(0, id).Dispose(); } catch (Exception e) { next = e; } });
            after.Start();
            after.Join();
            Assert.Null(next);
        }

        [Fact]
        public void PartitionAndStringHelpers()
        {
            // Five items in parts of two give sizes 2, 2 and 1; an empty list still yields a
            // single part.
            Assert.Equal(new[] { 2, 2, 1 }, new List<int> { 1, 2, 3, 4, 5 }.Partition(2).Select(p => p.Count));
            Assert.Single(new List<int>().Partition(2));

            // "é" takes two bytes in UTF-8, so a 2-byte cut keeps only "a" rather than splitting
            // the character, and a 3-byte cut keeps both.
            Assert.Equal("a", "aé".CutToUTF8ByteLength(2));
            Assert.Equal("aé", "aé".CutToUTF8ByteLength(3));
            string encoded = "héllo wörld".ToBase64();
            // The encoded form ends in padding, and FromBase64 is expected to decode it even after
            // the padding is trimmed.
            Assert.EndsWith("=", encoded);
            Assert.Equal("héllo wörld", encoded.TrimEnd('=').FromBase64());
        }
    }
}
