// Stand-in for the parts of Visual Studio's managed package framework (Microsoft.VisualStudio.Shell)
// that the Visual Studio package (AlreliaTTVS) uses: Package with its service lookup, Initialize and
// Dispose; the menu commands and their service; the registration attributes; ErrorHandler. The
// served framework's Package can't be sited under Mono (its SetSite loads WPF). Visual Studio itself
// is a host program that is not rebuilt: a host sites the package through SetSite.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.VisualStudio.Shell
{
    public abstract class Package : IServiceProvider, IDisposable
    {
        IServiceProvider site;
        readonly OleMenuCommandService commandService;

        protected Package() => commandService = new OleMenuCommandService(this);

        /// <summary>What the shell does to load the package: hands it its services, then initializes it.</summary>
        public void SetSite(IServiceProvider shell)
        {
            site = shell;
            Initialize();
        }

        protected virtual void Initialize() { }

        /// <summary>The package's own menu command service, else the shell's services.</summary>
        protected object GetService(Type serviceType) =>
            serviceType == typeof(IMenuCommandService) || serviceType == typeof(OleMenuCommandService) ? commandService : site?.GetService(serviceType);

        object IServiceProvider.GetService(Type serviceType) => GetService(serviceType);

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing) => site = null;
    }

    public class OleMenuCommand : MenuCommand
    {
        public OleMenuCommand(EventHandler invokeHandler, CommandID id) : base(invokeHandler, id) { }
        public string Text { get; set; }
    }

    /// <summary>The package's menu commands, found and invoked by their ids.</summary>
    public class OleMenuCommandService : IMenuCommandService
    {
        readonly List<MenuCommand> commands = new List<MenuCommand>();

        public OleMenuCommandService(IServiceProvider serviceProvider) { }

        public DesignerVerbCollection Verbs { get; } = new DesignerVerbCollection();
        public void AddCommand(MenuCommand command) => commands.Add(command);
        public void RemoveCommand(MenuCommand command) => commands.Remove(command);
        public MenuCommand FindCommand(CommandID commandID) => commands.FirstOrDefault(c => c.CommandID.Equals(commandID));

        /// <summary>Invokes an enabled command, as the shell does when the user picks it; false when there is none.</summary>
        public bool GlobalInvoke(CommandID commandID)
        {
            var command = FindCommand(commandID);
            if (command == null || !command.Enabled) return false;
            command.Invoke();
            return true;
        }

        public void AddVerb(DesignerVerb verb) => Verbs.Add(verb);
        public void RemoveVerb(DesignerVerb verb) => Verbs.Remove(verb);
        public void ShowContextMenu(CommandID menuID, int x, int y) { }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class PackageRegistrationAttribute : Attribute
    {
        public bool UseManagedResourcesOnly { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class InstalledProductRegistrationAttribute : Attribute
    {
        public InstalledProductRegistrationAttribute(string productName, string productDetails, string productId) { }
        public int IconResourceID { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideMenuResourceAttribute : Attribute
    {
        public ProvideMenuResourceAttribute(string resourceID, int version) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ProvideAutoLoadAttribute : Attribute
    {
        public ProvideAutoLoadAttribute(string cmdUiContextGuid) { }
    }
}

namespace Microsoft.VisualStudio
{
    public static class ErrorHandler
    {
        /// <summary>Throws the exception of a failure HRESULT; returns a success one.</summary>
        public static int ThrowOnFailure(int hr)
        {
            if (hr < 0) Marshal.ThrowExceptionForHR(hr);
            return hr;
        }
    }
}
