// Stand-in for the Office core object model (Microsoft.Office.Core) that the Outlook add-in uses:
// the ribbon callbacks' interfaces and command bars that keep their controls. Office itself is a
// host program that is not rebuilt; a host (the example or a test) creates and drives these.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string ControlID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
    }

    public enum MsoControlType { msoControlButton = 1, msoControlPopup = 10 }
    public enum MsoBarPosition { msoBarLeft = 0, msoBarTop = 1, msoBarRight = 2, msoBarBottom = 3, msoBarFloating = 4 }
    public enum MsoButtonStyle { msoButtonIcon = 1, msoButtonCaption = 2, msoButtonIconAndCaption = 3 }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBarControl
    {
        public string Caption { get; set; }
        public bool BeginGroup { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class CommandBarButton : CommandBarControl
    {
        public MsoButtonStyle Style { get; set; }
        public int FaceId { get; set; }
        public stdole.IPictureDisp Picture { get; set; }
        public stdole.IPictureDisp Mask { get; set; }
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        /// <summary>What Office does when the user clicks the button.</summary>
        public void Execute()
        {
            bool cancelDefault = false;
            Click?.Invoke(this, ref cancelDefault);
        }
    }

    public class CommandBarPopup : CommandBarControl
    {
        public CommandBarControls Controls { get; } = new CommandBarControls();
    }

    /// <summary>The controls of a bar or popup, in order; Before is 1-based as in Office.</summary>
    public class CommandBarControls : List<CommandBarControl>
    {
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarControl control = Type is MsoControlType kind && kind == MsoControlType.msoControlPopup
                ? new CommandBarPopup() : (CommandBarControl)new CommandBarButton();
            int index = Before is int before && before >= 1 && before <= Count ? before - 1 : Count;
            Insert(index, control);
            return control;
        }
    }

    public class CommandBar
    {
        public string Name { get; set; }
        public CommandBarControls Controls { get; } = new CommandBarControls();
        public int Top { get; set; }
        public int Left { get; set; }
        public int RowIndex { get; set; }
        public MsoBarPosition Position { get; set; }
        public bool Visible { get; set; }
        public bool Deleted { get; private set; }
        public void Delete() => Deleted = true;
    }

    public class CommandBars : List<CommandBar>
    {
        public CommandBar ActiveMenuBar { get; } = new CommandBar { Name = "Menu Bar", Visible = true };

        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            var bar = new CommandBar { Name = Name as string, Position = Position is MsoBarPosition p ? p : MsoBarPosition.msoBarTop };
            Add(bar);
            return bar;
        }
    }
}
