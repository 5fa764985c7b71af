// Stand-ins for the host's common controls and helpers (Velneto.RISr2.r2Common.*, Velneto.RISr2.UI.Utils,
// Velneto.RISr2.Web.Security.Common), on plain Windows Forms.
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;

namespace Velneto.RISr2.r2Common.Controls
{
    /// <summary>
    /// Gives controls a tool tip with a title, kept in the container of the manager.
    /// </summary>
    public class UltraToolTipR2
    {
        private readonly UltraToolTipManager manager;

        public UltraToolTipR2(UltraToolTipManager manager)
        {
            this.manager = manager;
        }

        public void AddToolTip(Control control, string title, string text)
        {
            ToolTip tip = new ToolTip(manager.Container);
            tip.ToolTipTitle = title;
            tip.SetToolTip(control, text);
        }
    }

    public static class MessageBoxCS
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}

namespace Velneto.RISr2.r2Common.ControlIntercept
{
    public static class GUIIntercept
    {
        /// <summary>
        /// The stand-in has no translation table, so the text stays as it is.
        /// </summary>
        public static string ApplyTranslation(string text)
        {
            return text;
        }
    }
}

namespace Velneto.RISr2.UI.Utils
{
    public static class UtilsLib
    {
        /// <summary>
        /// Shows each column's name as header words: "PatientId" as "Patient Id".
        /// </summary>
        public static void ModifyGridHeaders(ref UltraGrid grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.HeaderText = Regex.Replace(column.Name, "(?<=[a-z])(?=[A-Z])", " ");
            }
        }
    }
}

namespace Velneto.RISr2.Web.Security.Common
{
    /// <summary>
    /// The library imports this namespace and calls nothing in it.
    /// </summary>
    internal static class Placeholder
    {
    }
}
