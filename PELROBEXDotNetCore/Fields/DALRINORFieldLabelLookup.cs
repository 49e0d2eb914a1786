/*
 * Maps normalized field codes to label records and reads label texts from them. It also gives
 * per-table singular and plural wording and rewrites %CODE% tokens in free text into their labels.
 * Every label read goes through GetLabel, which returns a caller's default when the code is
 * absent. The named properties and the table-wording methods use "<unknown>" as that default.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldLabelLookup : ITTFieldLabelLookup
    {
        private const string UnknownFieldName = "<unknown>";
        /// <summary>
        /// The lazy group makes "%A% and %B%" produce two matches rather than one long span, and
        /// "%%" matches with an empty group. Without RegexOptions.Singleline the dot does not cross
        /// a newline.
        /// </summary>
        private const string FieldCodeReplacementRegex = "%(?'FieldCode'.*?)%";

        public DALRINORFieldLabelLookup(ICollection<DALRINORFieldLabel> fieldLabels)
        {
            foreach (var label in fieldLabels)
            {
                // Codes are normalized before they become keys, so labels for "abc" and "%ABC%"
                // collide and Add throws ArgumentException.
                this.fieldLabels.Add(label.FieldCode, label);
            }
        }

        private readonly Dictionary<DALRINORFieldCode, DALRINORFieldLabel> fieldLabels = new Dictionary<DALRINORFieldCode, DALRINORFieldLabel>();

        /// <summary>
        /// Each string converts implicitly to DALRINORFieldCode, and a code with no label gives
        /// "&lt;unknown&gt;".
        /// </summary>
        public string Defects_UP => GetLabel("DFUP_L");
        public string Defects_LP => GetLabel("DFLP_L");
        public string Defects_US => GetLabel("DFUS_L");
        public string Defects_LS => GetLabel("DFLS_L");

        public string TestCases_UP => GetLabel("TCUP_L");
        public string TestCases_LP => GetLabel("TCLP_L");
        public string TestCases_US => GetLabel("TCUS_L");
        public string TestCases_LS => GetLabel("TCLS_L");

        public string TestRuns_UP => GetLabel("TRUP_L");
        public string TestRuns_LP => GetLabel("TRLP_L");
        public string TestRuns_US => GetLabel("TRUS_L");
        public string TestRuns_LS => GetLabel("TRLS_L");

        public string Requirements_UP => GetLabel("RQUP_L");
        public string Requirements_LP => GetLabel("RQLP_L");
        public string Requirements_US => GetLabel("RQUS_L");
        public string Requirements_LS => GetLabel("RQLS_L");

        public string RequirementDocuments_UP => GetLabel("RDUP_L");
        public string RequirementDocuments_LP => GetLabel("RDLP_L");
        public string RequirementDocuments_US => GetLabel("RDUS_L");
        public string RequirementDocuments_LS => GetLabel("RDLS_L");

        public string Documents_UP => GetLabel("DCUP_L");
        public string Documents_LP => GetLabel("DCLP_L");
        public string Documents_US => GetLabel("DCUS_L");
        public string Documents_LS => GetLabel("DCLS_L");

        public string GetLabel(DALRINORFieldCode fieldCode, string defaultValue)
        {
            string result = defaultValue;

            // A label that is found replaces the default even when its Value is null or empty.
            if (this.fieldLabels.TryGetValue(fieldCode, out DALRINORFieldLabel label))
            {
                result = label.Value;
            }

            return result;
        }

        public string GetLabel(DALRINORFieldCode fieldCode)
        {
            return GetLabel(fieldCode, UnknownFieldName);
        }

        public string GetUpperCaseSingular(TableID inTableID)
        {
            string result = UnknownFieldName;

            // Only these four tables are handled, and any other, such as Defects, gives
            // "<unknown>". RequirementDocuments reads the Documents_* properties.
            switch (inTableID)
            {
                case TableID.Requirements: result = Requirements_US; break;
                case TableID.RequirementDocuments: result = Documents_US; break;

                // Link wording is fixed English text and is not read from the labels.
                case TableID.LinkDefinition: result = "Link Definition"; break;
                case TableID.Links: result = "Link"; break;
            }
            return result;
        }

        public string GetUpperCasePlural(TableID inTableID)
        {
            string result = UnknownFieldName;

            switch (inTableID)
            {
                case TableID.Requirements: result = Requirements_UP; break;
                case TableID.RequirementDocuments: result = Documents_UP; break;

                case TableID.LinkDefinition: result = "Link Definitions"; break;
                case TableID.Links: result = "Links"; break;
            }
            return result;
        }

        public string GetLowerCaseSingular(TableID inTableID)
        {
            string result = UnknownFieldName;

            switch (inTableID)
            {
                case TableID.Requirements: result = Requirements_LS; break;
                case TableID.RequirementDocuments: result = Documents_LS; break;

                case TableID.LinkDefinition: result = "link definition"; break;
                case TableID.Links: result = "link"; break;
            }
            return result;
        }

        public string GetLowerCasePlural(TableID inTableID)
        {
            string result = UnknownFieldName;

            switch (inTableID)
            {
                case TableID.Requirements: result = Requirements_LP; break;
                case TableID.RequirementDocuments: result = Documents_LP; break;

                case TableID.LinkDefinition: result = "link definitions"; break;
                case TableID.Links: result = "links"; break;
            }
            return result;
        }

        public string ReplaceFieldLabelsInString(string input)
        {
            var result = input;

            // Null, empty or white-space input is returned as given.
            if (!string.IsNullOrWhiteSpace(input))
            {
                // With a label "Defect" for code ABC, "Open %abc% at 50%%" becomes "Open Defect at
                // 50%".
                result = Regex.Replace(input, FieldCodeReplacementRegex, (m) =>
                {
                    string replacement = m.Value;

                    if (replacement == "%%")
                    {
                        replacement = "%";
                    }
                    else
                    {
                        var fieldCode = m.Groups["FieldCode"]?.Value;
                        if (!string.IsNullOrWhiteSpace(fieldCode))
                        {
                            // A null default makes an unknown code return null, so the check below
                            // keeps the whole match, percent signs included.
                            var fieldLabel = this.GetLabel(fieldCode, null);
                            // A label whose text is empty or white space also leaves the token
                            // unchanged.
                            if (!string.IsNullOrWhiteSpace(fieldLabel))
                            {
                                replacement = fieldLabel;
                            }
                        }
                    }

                    return replacement;
                });
            }

            return result;
        }
    }
}
