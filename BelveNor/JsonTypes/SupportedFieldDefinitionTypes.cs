/*
 * Field-definition kinds in PascalCase; no JSON converter is attached to this enum.
 */
namespace BelveNor.JsonTypes
{
    public enum SupportedFieldDefinitionTypes
    {
        Issues,
        TestCases,
        TestRuns,
        TestVariants,
        Requirements,
        RequirementDocuments
    }
}
