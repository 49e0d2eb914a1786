/*
 * Holds the package GUID as a string constant, as attribute arguments such as TTVSPackage's Guid
 * attribute require, and the command-set GUID both as a string and parsed into a Guid.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Alrelia.TTVS.VSPackage
{
    [SuppressMessage("Microsoft.Style", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "This is a generated code file and can contain uninstantiated types.")]
    static class GuidList
    {
        public const string guidTTVSPackagePkgString = "917ea2fb-07d1-46ea-9e1a-62f0ebf34cbc";
        public const string guidTTVSPackageCmdSetString = "c29b91cd-f7a6-4d57-82bf-a8ba15ae330b";

        public static readonly Guid guidTTVSPackageCmdSet = new Guid(guidTTVSPackageCmdSetString);
    }
}
