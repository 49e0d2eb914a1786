/*
 * Declares display labels for six entity groups, each as four suffixed string properties, plus
 * getters that take a table, a label lookup by field code, and a string rewrite that substitutes
 * field labels.
 */
namespace PELROBEXDotNetCore.Fields
{
    public interface ITTFieldLabelLookup
    {
        /// <summary>
        /// Every implementer must supply all four suffixed properties for each group, so adding a
        /// group here means adding four members to each implementation.
        /// </summary>
        string Defects_LP { get; }
        string Defects_LS { get; }
        string Defects_UP { get; }
        string Defects_US { get; }

        string TestCases_LP { get; }
        string TestCases_LS { get; }
        string TestCases_UP { get; }
        string TestCases_US { get; }

        string TestRuns_LP { get; }
        string TestRuns_LS { get; }
        string TestRuns_UP { get; }
        string TestRuns_US { get; }

        string Requirements_LP { get; }
        string Requirements_LS { get; }
        string Requirements_UP { get; }
        string Requirements_US { get; }

        string RequirementDocuments_LP { get; }
        string RequirementDocuments_LS { get; }
        string RequirementDocuments_UP { get; }
        string RequirementDocuments_US { get; }

        string Documents_LP { get; }
        string Documents_UP { get; }
        string Documents_LS { get; }
        string Documents_US { get; }

        string GetUpperCaseSingular(TableID inTableID);
        string GetUpperCasePlural(TableID inTableID);
        string GetLowerCaseSingular(TableID inTableID);
        string GetLowerCasePlural(TableID inTableID);

        string GetLabel(DALRINORFieldCode fieldCode);

        /// <summary>
        /// Returns the rewritten text instead of changing input, since .NET strings are immutable;
        /// callers must keep the returned value.
        /// </summary>
        string ReplaceFieldLabelsInString(string input);
    }
}
