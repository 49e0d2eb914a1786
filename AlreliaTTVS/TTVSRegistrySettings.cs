/*
 * Saves the add-in options under one key of the current user's registry and reads them back.
 * SaveAddinOptions writes both enum options as integers, the default login as one string, and each
 * workspace login as a "workspace|login" entry of one multi-string value. LoadAddinOptions reads
 * the same value names and splits those entries apart again, so the value names and the '|' format
 * must stay the same in both methods.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using TTIntegrationDotNet;

namespace Alrelia.TTVS
{
    /// <summary>The add-in options, kept in the user's registry (Mono keeps a registry of its own).</summary>
    public static class TTVSRegistrySettings
    {
        public const string KeyPath = @"Software\Alrelia\TTVS\AddinOptions";

        /// <summary>Reads the saved options; without any saved the defaults are given. False when they can't be read.</summary>
        public static bool LoadAddinOptions(out VSAddinOptions_v4 options)
        {
            options = new VSAddinOptions_v4();
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
                {
                    if (key != null)
                    {
                        // A missing value reads as 0, the enum's first option. A value stored as
                        // another kind fails the int cast, and the catch turns that into false.
                        options.WorkspaceOpenedOption = (WorkspaceOpenedOptions)(int)key.GetValue("WorkspaceOpenedOption", 0);
                        options.NoWorkspaceOption = (NoWorkspaceOptions)(int)key.GetValue("NoWorkspaceOption", 0);
                        options.DefaultLoginInfo = ConnectionInfo_v4.Parse(key.GetValue("DefaultLogin") as string);
                        foreach (string workspace in (key.GetValue("WorkspaceLogins") as string[]) ?? new string[0])
                        {
                            // Splits at the first '|' only, so "ws|a|b" gives workspace "ws" and
                            // login "a|b".
                            string[] parts = workspace.Split(new[] { '|' }, 2);
                            options.WorkspaceSpecificLoginInfoList.Add(new SpecificWorkspaceLoginInfo_v4 { Workspace = parts[0], LoginInfo = ConnectionInfo_v4.Parse(parts[1]) });
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void SaveAddinOptions(VSAddinOptions_v4 options)
        {
            // CreateSubKey opens the key or creates it. Unlike loading, saving catches no
            // exceptions, so a registry failure reaches the caller.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("WorkspaceOpenedOption", (int)options.WorkspaceOpenedOption);
                key.SetValue("NoWorkspaceOption", (int)options.NoWorkspaceOption);
                key.SetValue("DefaultLogin", options.DefaultLoginInfo?.ToString() ?? "");
                key.SetValue("WorkspaceLogins", options.WorkspaceSpecificLoginInfoList.Select(w => w.Workspace + "|" + w.LoginInfo).ToArray(), RegistryValueKind.MultiString);
            }
        }
    }
}
