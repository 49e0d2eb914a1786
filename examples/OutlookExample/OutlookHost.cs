// The host's part for the Outlook add-in, as Outlook and the VSTO runtime play it: builds an
// Outlook application, starts the add-in in the runtime's order, loads its ribbon and calls the
// ribbon's callbacks by the names its XML gives, and answers the dialogs the add-in opens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Outlook;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookExample
{
    public class OutlookHost : IServiceProvider, IRibbonUI
    {
        public Outlook.Application Application { get; } = new Outlook.Application();
        public IAddInEntryPoint AddIn { get; private set; }
        public IRibbonExtensibility Ribbon { get; private set; }
        public XDocument RibbonXml { get; private set; }
        public List<string> Invalidated { get; } = new List<string>();

        /// <summary>Answers each dialog the add-in opens: the settings dialog with this, message boxes by closing them.</summary>
        public Action<Form> AnswerSettings { get; set; } = form => form.Close();
        public List<string> MessagesShown { get; } = new List<string>();

        public OutlookHost(string version)
        {
            Application.Version = version;
            System.Windows.Forms.Application.Idle += AnswerDialogs;
        }

        public object GetService(Type serviceType) => serviceType == typeof(Outlook.Application) ? Application : null;

        /// <summary>Constructs the add-in and runs its start sequence, then loads its ribbon where Outlook has one.</summary>
        public void Start()
        {
            AddIn = new TTOutlookAddin.DALRINOROutlookAddin(new OutlookFactory(), this);
            AddIn.Initialize();
            AddIn.InitializeDataBindings();
            AddIn.FinishInitialization();
            Ribbon = (IRibbonExtensibility)AddIn.RequestService(typeof(IRibbonExtensibility).GUID);
            RibbonXml = XDocument.Parse(Ribbon.GetCustomUI("Microsoft.Outlook.Explorer"));
            Callback(RibbonXml.Root.Attribute("onLoad").Value, this);
        }

        public void Shutdown()
        {
            AddIn.OnShutdown();
            System.Windows.Forms.Application.Idle -= AnswerDialogs;
        }

        XElement Button(string id) => RibbonXml.Descendants().Single(e => (string)e.Attribute("id") == id);

        public IEnumerable<string> ButtonIds => RibbonXml.Descendants().Where(e => e.Name.LocalName == "button").Select(e => (string)e.Attribute("id"));

        object Callback(string name, params object[] arguments) => Ribbon.GetType().GetMethod(name).Invoke(Ribbon, arguments);

        /// <summary>What Office does when the user clicks a ribbon button.</summary>
        public void Click(string id) => Callback((string)Button(id).Attribute("onAction"), new Control(id));

        public bool IsEnabled(string id) => (bool)Callback((string)Button(id).Attribute("getEnabled"), new Control(id));

        public void Invalidate() => Invalidated.Add("*");
        public void InvalidateControl(string ControlID) => Invalidated.Add(ControlID);

        class Control : IRibbonControl
        {
            public Control(string id) => Id = id;
            public string Id { get; }
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                if (form is TTOutlookAddin.DALRINORSettings)
                {
                    AnswerSettings(form);
                }
                else
                {
                    // Mono's message box draws its text itself, so the text is read from its field.
                    var text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    MessagesShown.Add((string)text?.GetValue(form) ?? form.Text);
                    form.Close();
                }
            }
        }

        static IEnumerable<System.Windows.Forms.Control> AllControls(System.Windows.Forms.Control parent) =>
            parent.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        /// <summary>Picks an option of the settings dialog and presses OK or Cancel.</summary>
        public static Action<Form> Choose(bool connectWhenOutlookOpens, bool ok) => form =>
        {
            var controls = AllControls(form).ToList();
            ((RadioButton)controls.Single(c => c.Name == (connectWhenOutlookOpens ? "m_radAutoLogin" : "m_radNothing"))).Checked = true;
            ((Button)controls.Single(c => c.Name == (ok ? "m_btnOk" : "m_btnCancel"))).PerformClick();
        };
    }
}
