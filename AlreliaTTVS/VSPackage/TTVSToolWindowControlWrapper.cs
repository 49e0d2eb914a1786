/*
 * Hosts one UserControl that fills the wrapper: Reset disposes whatever it holds before adding the
 * new control docked to fill, and Clear disposes all children.
 */
using System.Windows.Forms;

namespace Alrelia.TTVS.VSPackage
{
    public class TTVSToolWindowControlWrapper : UserControl
    {
        public TTVSToolWindowControlWrapper(UserControl control)
        {
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Reset(control);
        }

        public void Reset(UserControl control)
        {
            Clear();
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
        }

        public void Clear()
        {
            // Disposing a child removes it from Controls, so index 0 moves on to the next child
            // until the collection is empty.
            while (Controls.Count > 0) {
                this.Controls[0].Dispose();
            }
            Controls.Clear();
        }
    }
}
