/*
 * Base for WinForms UI tests that gives each test its own temporary copy of RisData.xml, found
 * through the RIS_DATA_FILE environment variable. Dispose undoes this by disposing the timers and
 * open forms, clearing the variable and deleting the copy. A test calls Answer before the step
 * that opens a modal dialog, because a polling timer handles the dialog while its modal loop runs.
 * Errors from a dialog action are stored and rethrown from Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Qualerex.MassScheduling.Common.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Gives each test its own copy of the shipped data file, and closes what the test left open.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly string dataFile = Path.GetTempFileName();
        private readonly List<Timer> timers = new List<Timer>();
        private Exception dialogError;

        protected UiTest()
        {
            // Overwrite must be true because GetTempFileName has already created the empty target
            // file.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RisData.xml"), dataFile, true);
            Environment.SetEnvironmentVariable("RIS_DATA_FILE", dataFile);
            // This setting is static, so each test resets it rather than inheriting another test's
            // value.
            PersonEmail.PersonMailType = MailType.Primary;
        }

        public void Dispose()
        {
            timers.ForEach(timer => timer.Dispose());
            // The list is copied first because disposing a form removes it from OpenForms during
            // enumeration.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Environment.SetEnvironmentVariable("RIS_DATA_FILE", null);
            File.Delete(dataFile);
            if (dialogError != null)
            {
                // Rethrowing here makes the test fail; an exception thrown inside the Tick handler
                // would not reach the test.
                throw dialogError;
            }
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            // Single throws when the name matches no control or more than one.
            return (T)root.Controls.Find(name, true).Single();
        }

        protected static bool Shows(Control root, string name)
        {
            return root.Controls.Find(name, true).Length == 1;
        }

        protected static void Click(LinkLabel link)
        {
            // OnLinkClicked is protected, so it is invoked by reflection to raise LinkClicked for
            // the first link, as a user click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        protected DistributeMassSchedulingCallInLettersForm Open(params decimal[] spsKeys)
        {
            DistributeMassSchedulingCallInLettersForm form = new DistributeMassSchedulingCallInLettersForm("Call-In Letters");
            form.Init(spsKeys.ToList());
            form.Show();
            return form;
        }

        /// <summary>
        /// Once a modal dialog with this caption shows, runs the action on it and answers it. The list
        /// returned gets the caption when that happens.
        /// </summary>
        protected List<string> Answer(string caption, DialogResult answer, Action<Form> action = null)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Text == caption);
                if (dialog != null)
                {
                    // Stopping first means a dialog is handled only once.
                    timer.Stop();
                    seen.Add(caption);
                    try
                    {
                        action?.Invoke(dialog);
                    }
                    catch (Exception error)
                    {
                        dialogError = error;
                        // Cancel closes the dialog, so a failed action cannot leave the modal loop
                        // waiting.
                        answer = DialogResult.Cancel;
                    }
                    // With None, the dialog stays open and the action must close it.
                    if (answer != DialogResult.None)
                    {
                        dialog.DialogResult = answer;
                    }
                }
            };
            timers.Add(timer);
            timer.Start();
            return seen;
        }
    }
}
