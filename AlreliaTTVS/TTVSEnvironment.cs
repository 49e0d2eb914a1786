/*
 * Defines visibility flags for a workbook and for add-task, plus four command enable states, each
 * with an explicit integer value.
 */
using System.Windows.Forms;

namespace Alrelia.TTVS
{
    public enum WorkbookVisibility
    {
        NotVisible = 0,
        Visible = 1
    };

    public enum AddTaskVisibility
    {
        NotVisible = 0,
        Visible = 1
    };

    public enum CommandEnableState
    {
        EnableAll = 0,
        EnableForConnected = 1,
        EnableForDisconnected = 2,
        DisableAll = 3
    };
}
