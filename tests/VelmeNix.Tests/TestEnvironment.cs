using System;
using System.Collections.Generic;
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
        public static string SeedFolder => AppDomain.CurrentDomain.BaseDirectory;

        public static string DataFolder => RegistryHelper.GetValue("ProgramData", RegKey.Paths);

        /// <summary>A value under the Paths key, as the program reads its database and file paths.</summary>
        public static string Setting(string name) => RegistryHelper.GetValue(name, RegKey.Paths);

        /// <summary>The one control of that name inside the control.</summary>
        public static T Find<T>(Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true).Single();
        }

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

        /// <summary>
        /// Runs the action while every message box that shows is answered
        /// with its default button, then until as many boxes as asked for have shown; gives the
        /// texts of the boxes, caption first.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action, int boxes = 0)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null || !form.Visible) continue;
                    texts.Add(form.Text + ": " + text.GetValue(form));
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
