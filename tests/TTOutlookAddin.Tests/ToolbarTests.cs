using System;
using System.Linq;
using Microsoft.Office.Core;
using OutlookExample;
using TTOutlookAddin.Properties;
using Xunit;

namespace TTOutlookAddin.Tests
{
    public class ToolbarTests
    {
        /// <summary>
        /// Before Office 14 the add-in builds a toolbar and saves its position at shutdown. Under Mono the
        /// buttons' icons can't be converted (AxHost.GetIPictureDispFromPicture is not implemented), so the
        /// start stops there, after the bar is made.
        /// </summary>
        [Fact]
        public void ToolbarPositionIsSavedAtShutdown()
        {
            GeneratedGlobals.Reset();
            Settings.Default.Reset();
            var host = new OutlookHost("12.0.0.0");
            Assert.IsType<NotImplementedException>(Record.Exception(() => host.Start()));
            Assert.StartsWith("Cannot initialize the Helix PELROBEX toolbar.", host.MessagesShown.Single());

            var bar = host.Application.ActiveExplorer().CommandBars.Single();
            (bar.Top, bar.Left, bar.Position, bar.RowIndex, bar.Visible) = (40, 300, MsoBarPosition.msoBarFloating, 2, false);
            host.Shutdown();
            Settings.Default.Reload();

            Assert.True(bar.Deleted);
            Assert.True(Settings.Default.PositionWasSaved);
            Assert.Equal((40, 300, (int)MsoBarPosition.msoBarFloating, 2, false),
                (Settings.Default.Top, Settings.Default.Left, Settings.Default.Position, Settings.Default.RowIndex, Settings.Default.Visible));
        }
    }
}
