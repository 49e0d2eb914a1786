namespace Alrelia.TTVS.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager("Alrelia.TTVS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string _110
        {
            get
            {
                return ResourceManager.GetString("110", resourceCulture);
            }
        }

        public static string _112
        {
            get
            {
                return ResourceManager.GetString("112", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap about
        {
            get
            {
                object obj = ResourceManager.GetObject("about", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap adddefect
        {
            get
            {
                object obj = ResourceManager.GetObject("adddefect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap addtask
        {
            get
            {
                object obj = ResourceManager.GetObject("addtask", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string CmdText_About
        {
            get
            {
                return ResourceManager.GetString("CmdText_About", resourceCulture);
            }
        }

        public static string CmdText_AddDefect
        {
            get
            {
                return ResourceManager.GetString("CmdText_AddDefect", resourceCulture);
            }
        }

        public static string CmdText_AddTask
        {
            get
            {
                return ResourceManager.GetString("CmdText_AddTask", resourceCulture);
            }
        }

        public static string CmdText_Connect
        {
            get
            {
                return ResourceManager.GetString("CmdText_Connect", resourceCulture);
            }
        }

        public static string CmdText_DefectList
        {
            get
            {
                return ResourceManager.GetString("CmdText_DefectList", resourceCulture);
            }
        }

        public static string CmdText_Disconnect
        {
            get
            {
                return ResourceManager.GetString("CmdText_Disconnect", resourceCulture);
            }
        }

        public static string CmdText_Options
        {
            get
            {
                return ResourceManager.GetString("CmdText_Options", resourceCulture);
            }
        }

        public static string CmdText_TaskList
        {
            get
            {
                return ResourceManager.GetString("CmdText_TaskList", resourceCulture);
            }
        }

        public static string CmdTooltip_About
        {
            get
            {
                return ResourceManager.GetString("CmdTooltip_About", resourceCulture);
            }
        }

        public static string CmdTooltip_AddDefect
        {
            get
            {
                return ResourceManager.GetString("CmdTooltip_AddDefect", resourceCulture);
            }
        }

        public static string CmdTooltip_AddTask
        {
            get
            {
                return ResourceManager.GetString("CmdTooltip_AddTask", resourceCulture);
            }
        }

        public static string CmdTooltip_Connect
        {
            get
            {
                return ResourceManager.GetString("CmdTooltip_Connect", resourceCulture);
            }
        }

        public static string CmdTooltip_DefectList
        {
            get
            {
                return ResourceManager.GetString("CmdTooltip_DefectList", resourceCulture);
            }
        }

        public static string CmdTooltip_Disconnect
        {
            get
            {
                return ResourceManager.GetString("CmdTooltip_Disconnect", resourceCulture);
            }
        }

        public static string CmdTooltip_Options
        {
            get
            {
                return ResourceManager.GetString("CmdTooltip_Options", resourceCulture);
            }
        }

        public static string CmdTooltip_TaskList
        {
            get
            {
                return ResourceManager.GetString("CmdTooltip_TaskList", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap connect
        {
            get
            {
                object obj = ResourceManager.GetObject("connect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap defectlist
        {
            get
            {
                object obj = ResourceManager.GetObject("defectlist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap disconnect
        {
            get
            {
                object obj = ResourceManager.GetObject("disconnect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Guid_ToolWindow_DefectList
        {
            get
            {
                return ResourceManager.GetString("Guid_ToolWindow_DefectList", resourceCulture);
            }
        }

        public static string Guid_ToolWindow_TaskList
        {
            get
            {
                return ResourceManager.GetString("Guid_ToolWindow_TaskList", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap options
        {
            get
            {
                object obj = ResourceManager.GetObject("options", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap tasklist
        {
            get
            {
                object obj = ResourceManager.GetObject("tasklist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
