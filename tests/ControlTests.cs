/*
 * Drives the email side of the call-in letters control and its Modify Invalid Emails window
 * through Windows Forms events against the test data file. Host embeds the control in a shown form
 * and switches it to email. Edit types into a grid cell but leaves the edit open, so the value
 * reaches the bound row only once the grid loses focus. SetPrimaryEmail rewrites one person's
 * address in the data file to stand for a change made outside the control before a reload. The
 * tests check the invalid count, the row colours, the keys that pass validation and what gets
 * saved.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinGrid;
using Qualerex.MassScheduling.Common.UI;
using Velneto.RISr2.Datastore;
using Xunit;

namespace Tests
{
    public class ControlTests : UiTest
    {
        /// <summary>
        /// Shows the host form so the control gets its handles and a BindingContext for grid
        /// binding, and only then picks index 1 of the method list. DialogTests shows that index 1
        /// is the EMail entry, so the email panel and the invalid-address note are active.
        /// </summary>
        private DistributeMassSchedulingCallInLettersControl Host(List<decimal> keys, PatientEmailsLevel level, dlgDeselectPatients deselect, bool selectAll)
        {
            Form host = new Form();
            DistributeMassSchedulingCallInLettersControl control = new DistributeMassSchedulingCallInLettersControl();
            host.Controls.Add(control);
            control.Init(keys, level, deselect, selectAll);
            host.Show();
            Find<ComboBox>(control, "cbDistributionMethod").SelectedIndex = 1;
            return control;
        }

        /// <summary>
        /// The typed text is not committed here; the stub grid commits it to the bound row only
        /// when it loses focus, which is why the test focuses btnSave before reading the row
        /// colour.
        /// </summary>
        private static void Edit(UltraGrid grid, int row, string column, string text)
        {
            grid.Focus();
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
        }

        private void SetPrimaryEmail(decimal personKey, string email)
        {
            XElement data = XElement.Load(dataFile);
            data.Elements("Patient").Single(p => (decimal)p.Attribute("PersonKey") == personKey).SetAttributeValue("PrimaryEmail", email);
            data.Save(dataFile);
        }

        [Fact]
        public void ModifyingInvalidEmailsSavesThemAndRecounts()
        {
            var form = Open(1001, 1002, 1003);
            Find<ComboBox>(form, "cbDistributionMethod").SelectedIndex = 1;
            string[] columns = null;
            Color[] before = null, after = null;
            var seen = Answer("Modify Invalid Emails", DialogResult.None, fix =>
            {
                UltraGrid grid = Find<UltraGrid>(fix, "ugPatientsEmails");
                columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText + (c.ReadOnly ? " (read-only)" : "")).ToArray();
                // Row of PatientId 100502, person 502, whose primary address is the invalid one.
                int omer = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["PatientId"].Value.Equals("100502")).Index;
                before = grid.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor).ToArray();
                Edit(grid, omer, "PrimaryEmail", "omer@example.org");
                // Moving focus to btnSave commits the edit, and the changed value raises
                // InitializeRow again, so the row turns from LightPink to LightGreen.
                Find<Button>(fix, "btnSave").Focus();
                after = new[] { grid.Rows[omer].DefaultCellStyle.BackColor };
                Find<Button>(fix, "btnSave").PerformClick();
            });
            // Saving before closing must not raise the Unsaved Changes prompt, as the empty result
            // below checks.
            var asked = Answer("Unsaved Changes", DialogResult.Yes);
            Click(Find<LinkLabel>(form, "lblModify"));

            Assert.Equal(new[] { "Modify Invalid Emails" }, seen);
            Assert.Empty(asked);
            Assert.Equal(new[] { "Patient Id (read-only)", "First Name (read-only)", "Last Name (read-only)", "Primary Email", "Secondary Email" }, columns);
            Assert.Equal(new[] { Color.LightPink, Color.LightPink }, before);
            Assert.Equal(new[] { Color.LightGreen }, after);
            // Of SPS 1001, 1002 and 1003, two rows start pink; fixing person 502 clears SPS 1002,
            // so the count drops from 2 to 1.
            Assert.Equal("* Note: There are 1 patients with invalid email addresses", Find<Label>(form, "lblInvalidMail").Text);
            // Reading back through the data store confirms that the save reached the data file.
            Assert.Equal("omer@example.org", RISDataStore.getInstance().getPatientsEmailsByPersonsKeys(new[] { 502m }).Tables[0].Rows[0]["PrimaryEmail"]);
        }

        [Fact]
        public void ClosingWithUnsavedEditsAsksAndNoKeepsTheFormOpen()
        {
            var helper = new DistributeMassSchedulingCallInLettersHelper(new List<decimal> { 1002 }, PatientEmailsLevel.SPS);
            helper.SelectAllPatients();
            FixEmailForm fix = new FixEmailForm(helper.GetProblematicPatients());
            fix.Show();
            Edit(Find<UltraGrid>(fix, "ugPatientsEmails"), 0, "PrimaryEmail", "omer@example.org");

            var seen = Answer("Unsaved Changes", DialogResult.No);
            Find<Button>(fix, "btnClose").PerformClick();

            Assert.Equal(new[] { "Unsaved Changes" }, seen);
            // Answering No to the prompt must leave the window open.
            Assert.True(fix.Visible);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeselectHandsTheInvalidPatientsToTheHost(bool hostDeselects)
        {
            List<decimal> removed = null;
            var control = Host(new List<decimal> { 1001, 1002, 1003, 1006 }, PatientEmailsLevel.SPS, hostDeselects ? keys => removed = keys : (dlgDeselectPatients)null, true);
            LinkLabel deselect = Find<LinkLabel>(control, "lblDeselect");

            Assert.True(Find<LinkLabel>(control, "lblModify").Visible);
            // The Deselect link appears only when the host passes a delegate, while Modify shows
            // in both cases.
            Assert.Equal(hostDeselects, deselect.Visible);
            if (hostDeselects)
            {
                Click(deselect);
                // The delegate receives the SPS keys with invalid primaries, 1002, 1003 and 1006,
                // sorted because the test does not rely on their order; afterwards only 1001
                // validates, the note is empty and the link is hidden.
                Assert.Equal(new[] { 1002m, 1003m, 1006m }, removed.OrderBy(key => key));
                Assert.Equal(new[] { 1001m }, control.GetValidatedMailsSPSDistributionInfo());
                Assert.Equal("", Find<Label>(control, "lblInvalidMail").Text);
                Assert.False(deselect.Visible);
            }
        }

        [Fact]
        public void HostChecksPatientsValidatesAndReloadsByPersonKey()
        {
            var control = Host(new List<decimal> { 501, 502, 503 }, PatientEmailsLevel.PatientKey, null, false);

            // At PatientKey level the keys are person keys; checking only 502 shows that single
            // patient's primary address in txtPrimary.
            control.CheckedChanged(new List<decimal> { 502 });
            Assert.Equal("omer.katz(at)example.org", Find<TextBox>(control, "txtPrimary").Text);
            control.CheckedChanged(new List<decimal> { 501, 502, 503 });
            Assert.False(Shows(control, "txtPrimary"));
            Assert.Equal("* Note: There are 2 patients with invalid email addresses", Find<Label>(control, "lblInvalidMail").Text);
            Assert.Equal(new[] { 501m }, control.GetValidatedMailsSPSDistributionInfo());

            SetPrimaryEmail(502, "omer@example.org");
            // After the file changes, reloading person 502 alone makes it valid next to 501.
            control.ReloadSinglePatientEmailDetails(502);
            Assert.Equal(new[] { 501m, 502m }, control.GetValidatedMailsSPSDistributionInfo().OrderBy(key => key));
        }

        [Fact]
        public void ReloadAtSpsLevelUpdatesEverySpsOfThePerson()
        {
            var control = Host(new List<decimal> { 1001, 1002, 1006 }, PatientEmailsLevel.SPS, null, true);

            SetPrimaryEmail(502, "omer@example.org");
            // Person 502 owns both SPS 1002 and 1006, so one reload by person key turns both
            // valid, joining 1001.
            control.ReloadSinglePatientEmailDetails(502);

            Assert.Equal(new[] { 1001m, 1002m, 1006m }, control.GetValidatedMailsSPSDistributionInfo().OrderBy(key => key));
        }
    }
}
