using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Util;
using VelmeNix;
using VelmeNix.Updates;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelmeNix.Tests
{
    /// <summary>
    /// The program's data folder and registry, made as the program's start makes them, with fresh
    /// copies of the seed databases; and message boxes answered while an action runs.
    /// </summary>
    public static class TestEnvironment
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static string SeedFolder => AppDomain.CurrentDomain.BaseDirectory;

        public static string DataFolder => RegistryHelper.GetValue("ProgramData", RegKey.Paths);

        /// <summary>A value under the Paths key, as the program reads its database and file paths.</summary>
        public static string Setting(string name) => RegistryHelper.GetValue(name, RegKey.Paths);

        /// <summary>The one control of that name inside the control.</summary>
        public static T Find<T>(Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true).Single();
        }

        /// <summary>A field of the object, private ones too.</summary>
        public static object Field(object owner, string name) =>
            owner.GetType().GetField(name, Private | BindingFlags.Public).GetValue(owner);

        public static T Field<T>(object owner, string name) => (T)Field(owner, name);

        /// <summary>
        /// First-time setup and the database migration, as Program.Main runs them, on fresh databases.
        /// </summary>
        public static void Start()
        {
            Directory.SetCurrentDirectory(SeedFolder);
            RegistryHelper.SetValue("Configured", "", RegKey.DeploymentInfo);
            new FirstTimeSetup().Setup();
            new DeploymentManager().UpdateDatabaseStructure();
        }

        /// <summary>
        /// Handles window messages until the condition holds, ten seconds at most.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Runs the action while a modal dialog's accept button (the print dialog's OK) is pressed.</summary>
        public static void AcceptDialogs(Action action)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.AcceptButton != null);
                (dialog?.AcceptButton as Button)?.PerformClick();
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        /// <summary>
        /// Runs the print with its print dialog answered OK; gives the jobs that the printers took
        /// and the pages that the document printed.
        /// </summary>
        public static (int Jobs, int Pages) Print(PrintDocument document, Action print)
        {
            Func<int> jobs = () =>
            {
                var lpstat = Process.Start(new ProcessStartInfo("lpstat", "-W all -o") { RedirectStandardOutput = true, UseShellExecute = false });
                return lpstat.StandardOutput.ReadToEnd().Split('\n').Count(line => line.Length > 0);
            };
            int before = jobs(), pages = 0;
            PrintPageEventHandler count = (sender, e) => pages++;
            document.PrintPage += count;
            try { AcceptDialogs(print); }
            finally { document.PrintPage -= count; }
            return (jobs() - before, pages);
        }

        /// <summary>
        /// Runs the action that shows the preview; gives the pages that the preview shows once it
        /// has drawn, as Mono's PrintPreviewControl keeps them, or none when drawing them failed
        /// (its error box is closed).
        /// </summary>
        public static PreviewPageInfo[] Preview(PrintPreviewControl preview, Action show)
        {
            var pages = typeof(PrintPreviewControl).GetField("page_infos", Private);
            AnswerMessageBoxes(() => { show(); preview.Refresh(); PumpUntil(() => pages.GetValue(preview) != null); });
            return (PreviewPageInfo[])pages.GetValue(preview) ?? new PreviewPageInfo[0];
        }

        /// <summary>
        /// Runs the action while the steps, in turn, are offered each open window until one takes
        /// it; message boxes are answered as AnswerMessageBoxes does. Gives the message boxes' texts.
        /// </summary>
        public static List<string> Drive(Action action, params Func<Form, bool>[] steps)
        {
            var next = 0;
            List<string> messages;
            var timer = new Timer { Interval = 150 };
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (next < steps.Length && steps[next](form)) next++;
            };
            timer.Start();
            try { messages = AnswerMessageBoxes(action); }
            finally { timer.Dispose(); }
            Assert.Equal(steps.Length, next);
            return messages;
        }

        /// <summary>Types the path into a file dialog and presses its Open/Save button.</summary>
        public static Func<Form, bool> FileDialogAnswer(string path)
        {
            return form =>
            {
                var dialog = form.GetType().GetField("owner", Private)?.GetValue(form) as FileDialog;
                if (dialog == null) return false;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                return true;
            };
        }

        /// <summary>
        /// Runs the action while every message box that shows is answered
        /// with its default button, or with the answer given, then until as many boxes as asked for
        /// have shown; gives the texts of the boxes, caption first.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action, int boxes = 0, DialogResult answer = DialogResult.None)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var text = form.GetType().GetField("msgbox_text", Private);
                    if (text == null || !form.Visible) continue;
                    texts.Add(form.Text + ": " + text.GetValue(form));
                    if (answer != DialogResult.None) form.DialogResult = answer;
                    form.Close();
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
                PumpUntil(() => texts.Count >= boxes);
            }
            finally { timer.Dispose(); }
            return texts;
        }
    }
}
