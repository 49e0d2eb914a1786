// Stand-in for the Visual Studio Tools for Office runtime that hosts the Outlook add-in: the add-in
// base classes, the factories, the collections of the generated Globals class, and the user
// inclusion list of the installer action. The runtime is a host program that is not rebuilt: here
// a host (the example or a test) plays its part through IAddInEntryPoint, in the order the runtime
// calls an add-in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { }
    }

    /// <summary>What the runtime calls on an add-in, in this order, then OnShutdown at exit.</summary>
    public interface IAddInEntryPoint
    {
        void Initialize();
        void InitializeDataBindings();
        void FinishInitialization();
        object RequestService(Guid serviceGuid);
        void OnShutdown();
    }
}

namespace Microsoft.Office.Tools
{
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    /// <summary>The runtime's cache of an add-in's data; the stand-in caches nothing.</summary>
    public class CachedDataHost
    {
        public bool IsCacheInitialized => false;
        public void FillCachedData(object addIn) { }
        public void StartCaching(object addIn, string memberName) { }
        public void StopCaching(object addIn, string memberName) { }
        public bool IsCached(object addIn, string memberName) => false;
        public bool NeedsFill(object addIn, string memberName) => false;
    }

    public interface Factory
    {
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object container, string name, string identifier, object addIn);
    }

    public class CustomTaskPaneCollection : IDisposable
    {
        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { }
    }

    public abstract class AddInBase : IAddInEntryPoint
    {
        readonly IServiceProvider serviceProvider;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        public CachedDataHost DataHost { get; } = new CachedDataHost();

        public void BeginInit() { }
        public void EndInit() { }

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual object RequestService(Guid serviceGuid) => null;
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        protected virtual void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        /// <summary>The host's object of the given type, from the service provider the host handed in.</summary>
        protected T GetHostItem<T>(Type type, string cookie) => (T)serviceProvider.GetService(type);

        void IAddInEntryPoint.Initialize() => Initialize();
        void IAddInEntryPoint.InitializeDataBindings() => InitializeDataBindings();
        void IAddInEntryPoint.FinishInitialization() => FinishInitialization();
        object IAddInEntryPoint.RequestService(Guid serviceGuid) => RequestService(serviceGuid);
        void IAddInEntryPoint.OnShutdown() => OnShutdown();
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonFactory { }

    public abstract class RibbonCollectionBase
    {
        protected RibbonCollectionBase(RibbonFactory factory) { }
        protected T GetRibbonContextCollection<T>(object context) where T : RibbonCollectionBase => (T)this;
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    using Microsoft.Office.Tools.Ribbon;

    public interface IFormRegion { }

    public interface Factory : Microsoft.Office.Tools.Factory
    {
        RibbonFactory GetRibbonFactory();
    }

    /// <summary>The factory the runtime hands an Outlook add-in.</summary>
    public class OutlookFactory : Factory
    {
        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object container, string name, string identifier, object addIn) => new CustomTaskPaneCollection();
        public RibbonFactory GetRibbonFactory() => new RibbonFactory();
    }

    public abstract class FormRegionCollectionBase : List<IFormRegion>
    {
        protected FormRegionCollectionBase(IList<IFormRegion> list) : base(list) { }
    }

    public abstract class OutlookAddInBase : AddInBase
    {
        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
            : base(factory, serviceProvider, primaryCookie, identifier) { }

        public IList<IFormRegion> GetFormRegions() => new List<IFormRegion>();
        public FormRegionCollectionBase GetFormRegions(object window, Type type) => (FormRegionCollectionBase)Activator.CreateInstance(type, new List<IFormRegion>());
    }
}

namespace Microsoft.VisualStudio.Tools.Office.Runtime.Security
{
    /// <summary>A trusted add-in: its deployment manifest and its publisher's public key.</summary>
    public class AddInSecurityEntry
    {
        public AddInSecurityEntry(Uri manifestUrl, string publicKey) => (Url, PublicKey) = (manifestUrl, publicKey);
        public Uri Url { get; }
        public string PublicKey { get; }
    }

    /// <summary>The user's inclusion list of trusted add-ins, kept in a file in the user's profile.</summary>
    public static class UserInclusionList
    {
        public static string FilePath { get; set; } = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "vsto-inclusion-list.txt");

        static IEnumerable<string[]> Entries() =>
            System.IO.File.Exists(FilePath) ? System.IO.File.ReadAllLines(FilePath).Select(line => line.Split('\t')) : Enumerable.Empty<string[]>();

        public static bool Contains(AddInSecurityEntry entry) => Entries().Any(e => e[0] == entry.Url.AbsoluteUri && e[1] == entry.PublicKey);

        public static void Add(AddInSecurityEntry entry) =>
            System.IO.File.AppendAllText(FilePath, entry.Url.AbsoluteUri + "\t" + entry.PublicKey + Environment.NewLine);
    }
}
