// The host's part for the Visual Studio package, as the shell plays it: a DTE2 with a solution and
// its events, an IVsUIShell that hosts tool windows in forms and answers message boxes, and the menu
// command service through which it invokes the package's commands.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Alrelia.TTVS.VSPackage;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace VsExample
{
    /// <summary>
    /// An object of a shell interface whose members are answered from Values (properties), Calls
    /// (methods, by name, with their arguments; out arguments are set in the array) and Events.
    /// </summary>
    public class ShellObject : RealProxy
    {
        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();
        public Dictionary<string, Func<object[], object>> Calls { get; } = new Dictionary<string, Func<object[], object>>();
        readonly Dictionary<string, Delegate> events = new Dictionary<string, Delegate>();

        public ShellObject(Type type) : base(type) { }

        public T As<T>() => (T)GetTransparentProxy();

        public void Raise(string eventName) => (events.TryGetValue(eventName, out Delegate handler) ? handler : null)?.DynamicInvoke();

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            object[] arguments = call.Args;
            string name = call.MethodName;
            object result = null;
            if (name.StartsWith("add_") || name.StartsWith("remove_"))
            {
                string eventName = name.Substring(name.IndexOf('_') + 1);
                events.TryGetValue(eventName, out Delegate current);
                events[eventName] = name.StartsWith("add_") ? Delegate.Combine(current, (Delegate)arguments[0]) : Delegate.Remove(current, (Delegate)arguments[0]);
            }
            else if (name.StartsWith("get_") && Values.ContainsKey(name.Substring(4)))
            {
                result = Values[name.Substring(4)];
            }
            else if (Calls.TryGetValue(name, out var answer))
            {
                result = answer(arguments);
            }
            else
            {
                return new ReturnMessage(new NotImplementedException("The stand-in shell has no " + name), call);
            }
            return new ReturnMessage(result, arguments, arguments.Length, call.LogicalCallContext, call);
        }
    }

    /// <summary>A tool window: the package's control in a form of its own.</summary>
    public class ToolWindowFrame : IVsWindowFrame
    {
        public Form Form { get; } = new Form { Width = 400, Height = 300 };
        public Control Content { get; }

        public ToolWindowFrame(string caption, Control content)
        {
            Form.Text = caption;
            Content = content;
            Form.Controls.Add(content);
        }

        public int Show() { Form.Show(); return 0; }
        public int ShowNoActivate() => Show();
        public int Hide() { Form.Hide(); return 0; }
        public int IsVisible() => Form.Visible ? 0 : 1;
        public int IsOnScreen(out int pfOnScreen) { pfOnScreen = Form.Visible ? 1 : 0; return 0; }
        /// <summary>Tool windows are hidden when closed, and shown again later.</summary>
        public int CloseFrame(uint grfSaveOptions) => Hide();

        public int GetProperty(int propid, out object pvar)
        {
            pvar = propid == (int)__VSFPROPID.VSFPROPID_DocView ? Content : propid == (int)__VSFPROPID.VSFPROPID_Caption ? Form.Text : null;
            return 0;
        }

        public int SetProperty(int propid, object var)
        {
            if (propid == (int)__VSFPROPID.VSFPROPID_Caption) Form.Text = (string)var;
            return 0;
        }

        public int SetFramePos(VSSETFRAMEPOS dwSFP, ref Guid rguidRelativeTo, int x, int y, int cx, int cy) => 0;
        public int GetFramePos(VSSETFRAMEPOS[] pdwSFP, out Guid pguidRelativeTo, out int px, out int py, out int pcx, out int pcy)
        {
            (pguidRelativeTo, px, py, pcx, pcy) = (Guid.Empty, Form.Left, Form.Top, Form.Width, Form.Height);
            return 0;
        }
        public int GetGuidProperty(int propid, out Guid pguid) { pguid = Guid.Empty; return 0; }
        public int SetGuidProperty(int propid, ref Guid rguid) => 0;
        public int QueryViewInterface(ref Guid riid, out IntPtr ppv) { ppv = IntPtr.Zero; return -2147467262; }
    }

    public class VsHost : IServiceProvider
    {
        /// <summary>The package's command set, as its command table gives it to the shell.</summary>
        public static readonly Guid CommandSet = new Guid("c29b91cd-f7a6-4d57-82bf-a8ba15ae330b");

        /// <summary>The package's own declaration of DTE2 (Mono has no type equivalence with the served one).</summary>
        static readonly Type PackageDte2 = typeof(TTVSPackage).Assembly.GetType("EnvDTE80.DTE2");

        public ShellObject Dte { get; } = new ShellObject(PackageDte2);
        public ShellObject Solution { get; } = new ShellObject(typeof(EnvDTE.Solution));
        public ShellObject SolutionEvents { get; } = new ShellObject(typeof(EnvDTE.SolutionEvents));
        public ShellObject UIShell { get; } = new ShellObject(typeof(IVsUIShell));
        public Dictionary<Guid, ToolWindowFrame> ToolWindows { get; } = new Dictionary<Guid, ToolWindowFrame>();
        public List<string> MessagesShown { get; } = new List<string>();
        public TTVSPackage Package { get; private set; }
        public OleMenuCommandService Commands { get; private set; }

        public VsHost()
        {
            var events = new ShellObject(typeof(EnvDTE.Events));
            events.Values["SolutionEvents"] = SolutionEvents.As<EnvDTE.SolutionEvents>();
            Solution.Values["FullName"] = "";
            foreach (var value in new Dictionary<string, object>
            {
                ["Name"] = "Microsoft Visual Studio", ["Version"] = "17.0", ["Edition"] = "Community", ["LocaleID"] = 1033,
                ["FullName"] = "/opt/vs/devenv.exe", ["CommandLineArguments"] = "", ["CommandBars"] = null,
                ["Events"] = events.As<EnvDTE.Events>(), ["Solution"] = Solution.As<EnvDTE.Solution>(),
            })
            {
                Dte.Values[value.Key] = value.Value;
            }

            UIShell.Calls["FindToolWindow"] = a => { a[2] = ToolWindows.TryGetValue((Guid)a[1], out var frame) ? frame : null; return a[2] == null ? 1 : 0; };
            UIShell.Calls["CreateToolWindow"] = a =>
            {
                var frame = new ToolWindowFrame((string)a[7], (Control)a[2]);
                ToolWindows[(Guid)a[4]] = frame;
                a[9] = frame;
                return 0;
            };
            UIShell.Calls["GetDialogOwnerHwnd"] = a => { a[0] = IntPtr.Zero; return 0; };
            UIShell.Calls["EnableModeless"] = a => 0;
            UIShell.Calls["ShowMessageBox"] = a => { MessagesShown.Add((string)a[3]); a[10] = 1; return 0; };
        }

        public object GetService(Type serviceType) =>
            serviceType == typeof(SDTE) ? Dte.As<object>() : serviceType == typeof(SVsUIShell) ? UIShell.As<IVsUIShell>() : (object)null;

        /// <summary>Loads the package as the shell does.</summary>
        public void Site()
        {
            Package = new TTVSPackage();
            Package.SetSite(this);
            Commands = (OleMenuCommandService)((IServiceProvider)Package).GetService(typeof(IMenuCommandService));
        }

        public OleMenuCommand Command(uint id) => (OleMenuCommand)Commands.FindCommand(new CommandID(CommandSet, (int)id));

        /// <summary>What the shell does when the user picks a command: false when it is disabled.</summary>
        public bool Invoke(uint id) => Commands.GlobalInvoke(new CommandID(CommandSet, (int)id));

        public void OpenSolution(string path)
        {
            Solution.Values["FullName"] = path;
            SolutionEvents.Raise("Opened");
        }

        /// <summary>Each tool window on screen: its caption and the lines of its list.</summary>
        public IEnumerable<string> VisibleToolWindows() =>
            ToolWindows.Values.Where(frame => frame.Form.Visible)
                .Select(frame => frame.Form.Text + ": " + string.Join("; ", ((TTIntegrationDotNet.DALRINORAxItemListWindow)frame.Content.Controls[0]).Lines));
    }
}
