/*
 * Lays a fresh installation for each test, opens a MakeZip window on it, and gives tests two
 * helpers: one finds a named control, the other answers dialogs. Start clears the previous
 * installation and runs a bash script from the repository's stubs folder with Root as its
 * argument. It then copies the zip library and config into the utility folder and shows the form
 * without blocking. Answering answers modal dialogs from a UI-thread timer while an action runs.
 * The tests share one folder tree and one registry variable, which is why the assembly attribute
 * turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InPowerSupportFilesMigration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EToolsSupportFilesMigration.Tests
{
    /// <summary>
    /// Lays the stand-in ETools installation (stubs/etools-installation.sh) afresh for each test, puts the
    /// utility's supporting files into its SupportFilesMigration folder, and drives MakeZip's window.
    /// Mono reads its registry from one folder a process, so every test lays the same paths.
    /// </summary>
    static class Harness
    {
        /// <summary>
        /// The process id keeps two simultaneous test runs apart, while every test in one run
        /// shares this folder.
        /// </summary>
        static readonly string Root = Path.Combine(Path.GetTempPath(), "etools-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string InstallPath = Path.Combine(Root, "ETools");
        public static readonly string BSettingsPath = Path.Combine(InstallPath, "PwrGen Common", "BSETTINGS.xml");

        public static MakeZip Start()
        {
            // This is set on every call before the form is created, always to the same value.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            // Removes what earlier tests left behind, such as zips or an edited BSETTINGS.xml.
            if (Directory.Exists(InstallPath))
            {
                Directory.Delete(InstallPath, true);
            }
            // Climbs from the test output folder to the first ancestor holding stubs; past the
            // drive root Parent is null and the next FullName throws.
            var repository = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(repository.FullName, "stubs")))
            {
                repository = repository.Parent;
            }
            var script = Path.Combine(repository.FullName, "stubs", "etools-installation.sh");
            // Both paths are quoted so spaces in the temp folder survive bash's argument
            // splitting.
            using (var bash = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" \"" + Root + "\"") { UseShellExecute = false }))
            {
                bash.WaitForExit();
                Assert.Equal(0, bash.ExitCode);
            }
            // InstallPath was just deleted, so these targets cannot already exist, which File.Copy
            // without overwrite requires.
            var utility = Directory.CreateDirectory(Path.Combine(InstallPath, "SupportFilesMigration")).FullName;
            foreach (var file in new[] { "DotNetZip.dll", "EToolsSupportFilesMigration.exe.config" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(utility, file));
            }
            var form = new MakeZip();
            // Show, unlike ShowDialog, returns at once so the test can drive the form; the caller
            // disposes it.
            form.Show();
            return form;
        }

        public static T Find<T>(this Form form, string name) where T : Control
        {
            // Searches nested controls too; Single fails the test when the name matches no control
            // or several.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs action, closing each message box that it shows with answer, and each folder dialog with
        /// folder chosen; returns the message boxes' texts.
        /// </summary>
        public static List<string> Answering(DialogResult answer, Action action, string folder = null)
        {
            var texts = new List<string>();
            const BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            // A Windows Forms timer ticks on the UI thread, and only while messages are pumped,
            // which a modal dialog opened by action does.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // A form whose private owner field holds a FolderBrowserDialog is taken as
                        // that dialog's window; setting DialogResult on a modal form closes it.
                        var dialog = box.GetType().GetField("owner", field)?.GetValue(box) as FolderBrowserDialog;
                        if (dialog != null)
                        {
                            // SelectedPath is set before closing so the dialog returns it; with
                            // the default folder it becomes null.
                            dialog.SelectedPath = folder;
                            box.DialogResult = DialogResult.OK;
                        }
                        else if (box.GetType().Name == "MessageBoxForm")
                        {
                            // Texts are collected in the order the boxes appear, so Single in a
                            // test checks that exactly one box was shown.
                            texts.Add((string)box.GetType().GetField("msgbox_text", field).GetValue(box));
                            box.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                // Runs synchronously; it returns only after every box it opened has been answered,
                // and leaving the using block stops the timer.
                action();
            }
            return texts;
        }
    }
}
