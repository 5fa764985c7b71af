/*
 * Opens the distribution dialog on SPS keys from the test data file and checks what it shows and
 * what it returns as DeliveryMethod, SendTo and Copies, for printing and for emailing. Each test
 * reads or edits the data file first, presses btnOK, then reads DialogResult: OK means the choice
 * was accepted, None means a warning kept the dialog open.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    public class DialogTests : UiTest
    {
        [Fact]
        public void OpeningShowsTheCaptionTheMethodsAndThePrintPanel()
        {
            var form = Open(1001, 1002);

            Assert.Equal("Call-In Letters", form.Text);
            ComboBox methods = Find<ComboBox>(form, "cbDistributionMethod");
            // Each item pairs a delivery method key with its name; printer key 1 is also the
            // default DeliveryMethod.
            Assert.Equal(new[] { "1 Printer", "2 EMail" }, methods.Items.Cast<KeyValuePair<int, string>>().Select(item => item.Key + " " + item.Value));
            Assert.Equal(1, form.DeliveryMethod);
            Assert.True(Shows(form, "cbPrinters"));
        }

        [Fact]
        public void PrintingReturnsThePrinterPathAndCopies()
        {
            var form = Open(1001, 1002);
            ComboBox printers = Find<ComboBox>(form, "cbPrinters");
            NumericUpDown copies = Find<NumericUpDown>(form, "upCopies");

            Assert.Equal(new[] { "Front Desk", "Radiology 2", "Archive" }, printers.Items.Cast<object>().Select(printers.GetItemText));
            // Radiology 2 starts selected, the printer that the data file's user preference points
            // to, and copies start at 1.
            Assert.Equal("Radiology 2", printers.GetItemText(printers.SelectedItem));
            Assert.Equal(1, copies.Value);
            printers.SelectedIndex = 2;
            copies.Value = 3;
            Find<Button>(form, "btnOK").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            // For printing, SendTo is the FULL_PATH of the chosen printer, not its display name.
            Assert.Equal(new object[] { 1, @"\\ris-print\Archive", 3 }, new object[] { form.DeliveryMethod, form.SendTo, form.Copies });
        }

        [Fact]
        public void PrintingWithoutAPrinterWarnsAndStaysOpen()
        {
            XElement data = XElement.Load(dataFile);
            // Removing every Printer element leaves the printer list empty, so OK must warn with
            // Invalid Printer.
            data.Elements("Printer").Remove();
            data.Save(dataFile);
            var form = Open(1001);

            var seen = Answer("Invalid Printer", DialogResult.OK);
            Find<Button>(form, "btnOK").PerformClick();

            Assert.Equal(new[] { "Invalid Printer" }, seen);
            Assert.Equal(DialogResult.None, form.DialogResult);
        }

        [Fact]
        public void EmailingOnePatientNeedsAValidCheckedAddress()
        {
            var form = Open(1002);
            Find<ComboBox>(form, "cbDistributionMethod").SelectedIndex = 1;

            // SPS 1002 belongs to person 502, whose primary address is invalid and whose secondary
            // is valid, so the single-patient view shows both and flags the primary.
            Assert.Equal("omer.katz(at)example.org", Find<TextBox>(form, "txtPrimary").Text);
            Assert.Equal("omer.katz@example.com", Find<TextBox>(form, "txtSecondary").Text);
            Assert.True(Find<Label>(form, "lblInvalidPrimary").Visible);
            var seen = Answer("Invalid Emails", DialogResult.OK);
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal(new[] { "Invalid Emails" }, seen);
            Assert.Equal(DialogResult.None, form.DialogResult);

            // Choosing an alternative address hides the invalid-primary flag, and SendTo then
            // carries the typed address.
            Find<RadioButton>(form, "rbAlternative").Checked = true;
            Find<TextBox>(form, "txtAlternative").Text = "omer@example.org";
            Assert.False(Find<Label>(form, "lblInvalidPrimary").Visible);
            Find<Button>(form, "btnOK").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new object[] { 2, "omer@example.org" }, new object[] { form.DeliveryMethod, form.SendTo });
        }

        [Fact]
        public void EmailingSeveralPatientsNeedsNoInvalidChosenAddress()
        {
            var form = Open(1002, 1005);
            Find<ComboBox>(form, "cbDistributionMethod").SelectedIndex = 1;
            Label note = Find<Label>(form, "lblInvalidMail");

            Assert.Equal("* Note: There are 1 patients with invalid email addresses", note.Text);
            var seen = Answer("Invalid Emails", DialogResult.OK);
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal(new[] { "Invalid Emails" }, seen);
            Assert.Equal(DialogResult.None, form.DialogResult);

            // Both patients have valid secondary addresses, so choosing them clears the note; with
            // several patients SendTo carries the SECONDARY choice instead of an address.
            Find<RadioButton>(form, "rbSecondary").Checked = true;
            Assert.Equal("", note.Text);
            Find<Button>(form, "btnOK").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new object[] { 2, "SECONDARY" }, new object[] { form.DeliveryMethod, form.SendTo });
        }
    }
}
