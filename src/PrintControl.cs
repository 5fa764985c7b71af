/*
 * Offers a printer choice and a copy count. Init binds the combo to the printer lookup table,
 * showing each row's RIS name with its full path as the value, and preselects the user's saved
 * server printer when it is in the list. PrinterName and Copies then read the current choices.
 */
using System;
using System.Windows.Forms;
using Velneto.RISr2.Datastore;
using Velneto.RISr2.Datastore.WebReference;
using Velneto.RISr2.r2Common.ControlIntercept;
using Velneto.RISr2.r2Common.Controls;
using Velneto.RISr2.r2Common.Utils;

namespace Qualerex.MassScheduling.Common.UI
{
    public partial class PrintControl : UserControl
    {
        #region Memebers

        UltraToolTipR2 tooltipper;

        #endregion Memebers

        #region Ctor

        public PrintControl()
        {
            InitializeComponent();
        }

        #endregion Ctor

        #region Public Members

        public void Init()
        {
            // The empty instance only supplies the DataSetName used as the lookup key, and the
            // lookup result replaces it.
            Printer allPrinters = new Printer();
            allPrinters = (Printer)RISDataStore.getInstance().getLookupTable(allPrinters.DataSetName);
            cbPrinters.DataSource = allPrinters.PRINTER;
            cbPrinters.ValueMember = allPrinters.PRINTER.FULL_PATHColumn.ColumnName;
            cbPrinters.DisplayMember = allPrinters.PRINTER.NAME_IN_RISColumn.ColumnName;

            if (!string.IsNullOrEmpty(UserPreferenceContainer.getInstance().ServerPrinterName))
            {
                int sindex = GetPrinterIndex(allPrinters, UserPreferenceContainer.getInstance().ServerPrinterName);

                // If the default printer wasn't found among the system printers, do not select any.
                if (sindex != -1)
                {
                    cbPrinters.SelectedIndex = sindex;
                }
            }

            setToolTipsAndTranslate();
        }

        public void setToolTipsAndTranslate()
        {
            tooltipper = new UltraToolTipR2(ultraToolTipManager);
            tooltipper.AddToolTip(cbPrinters, "Printers", "Select a printer from the list.");
            tooltipper.AddToolTip(upCopies, "Copies", "Enter the number of copies for each letter.");

            lblPrinter.Text = GUIIntercept.ApplyTranslation(lblPrinter.Text);
            lblCopies.Text = GUIIntercept.ApplyTranslation(lblCopies.Text);
        }

        /// <summary>
        /// Searches the rows in order by FULL_PATH and returns the first matching row index, or -1
        /// if none matches. The combo lists the table's rows in the same order, so this index
        /// selects the same printer in the combo.
        /// </summary>
        private int GetPrinterIndex(Printer aPrinters, string value)
        {
            for (int i = 0; i < aPrinters.PRINTER.Count; i++)
            {
                if (aPrinters.PRINTER[i].FULL_PATH == value)
                {
                    return i;
                }
            }
            return -1;
        }

        public string PrinterName
        {
            get
            {
                // Returns the selected printer's FULL_PATH, or an empty string when nothing is
                // selected.
                if (cbPrinters.SelectedValue == null)
                {
                    return "";
                }
                return cbPrinters.SelectedValue.ToString();
            }
        }

        public int Copies
        {
            get
            {
                // The designer sets Minimum and Value to 1 and leaves no decimal places, so this
                // is a whole count of at least 1.
                return Convert.ToInt32(upCopies.Value);
            }
        }

        #endregion Public Members
    }
}
