using System.Collections.Generic;
using System.Text.RegularExpressions;
using TTIntegrationDotNet;

namespace Alrelia.TTVS
{
    /// <summary>
    /// The labels that a server may rename, by field code: the connected server's labels after
    /// UpdateRenameableFields, the defaults while disconnected.
    /// </summary>
    public static class RenameableFields
    {
        static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            ["DFUS_L"] = "Defect", ["DFUP_L"] = "Defects", ["DFLS_L"] = "defect", ["DFLP_L"] = "defects",
        };

        static Dictionary<string, string> labels = new Dictionary<string, string>(Defaults);

        /// <summary>Reads the labels from the connected server; a missing or disconnected interface gives the defaults.</summary>
        public static void UpdateRenameableFields(TTIntegration_v4 integration)
        {
            var updated = new Dictionary<string, string>(Defaults);
            if (integration != null && integration.IsConnected())
            {
                foreach (string code in Defaults.Keys)
                {
                    string label = integration.GetFieldLabel(code);
                    if (!string.IsNullOrEmpty(label)) updated[code] = label;
                }
            }
            labels = updated;
        }

        /// <summary>Replaces each %CODE% that names a renameable field with its label; other text stays.</summary>
        public static void ReplaceRenameableFieldCodes(ref string text)
        {
            if (text != null)
            {
                text = Regex.Replace(text, "%(\\w+)%", m => labels.TryGetValue(m.Groups[1].Value, out string label) ? label : m.Value);
            }
        }
    }
}
