/*
 * Tests the MakeZip form end to end on a freshly laid installation. Each test opens the form with
 * Harness.Start, sets radio buttons and clicks buttons by control name, and answers any message
 * boxes or folder dialogs through Harness.Answering. It then checks the resulting files, zip
 * entries, status text, registry values and XML attributes. Archives are read back with the
 * Ionic.Zip library. Tests that edit the registry or settings file restore or re-lay them so later
 * tests start alike.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;
using Microsoft.Win32;
using Xunit;

namespace EToolsSupportFilesMigration.Tests
{
    public class MakeZipTests
    {
        /// <summary>
        /// The form makes this folder itself when it starts, as the first test asserts.
        /// </summary>
        static readonly string BackupFolder = Path.Combine(Harness.InstallPath, "EToolsBackup");
        static readonly string ZipPath = Path.Combine(BackupFolder, "EToolsBackup.zip");
        /// <summary>
        /// XPath to the server element in BSETTINGS.xml; tests append /Paths/@…, /@… or /Sites/… to
        /// reach single attributes.
        /// </summary>
        const string ServerNode = "ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer";

        [Fact]
        public void StartListsInstalledToolsAndMakesBackupFolder()
        {
            using (var form = Harness.Start())
            {
                // Tools appear joined by "**" in this fixed order, and the browse box defaults to
                // the installation folder.
                Assert.Contains("Installed tools : Manufacturing Tool**InPower Pro**Engineering Tool", form.Find<TextBox>("textBox_Status").Text);
                Assert.Equal(Harness.InstallPath, form.Find<TextBox>("textBox_Browse").Text);
                Assert.True(Directory.Exists(BackupFolder));
            }
        }

        [Fact]
        public void StartWithoutCommonSettingsPathReportsTheErrorInsteadOfCrashing()
        {
            // Only the installation and registry that Start lays are needed, so its form is
            // disposed at once.
            Harness.Start().Dispose();
            var paths = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Torlalor\BServer\Paths", true);
            // With this value gone, the lookup yields null, and the form must report that in a box
            // rather than throw.
            paths.DeleteValue("PwrGen Common");
            try
            {
                // Application.Run pumps messages, so the timer can answer the box the form raises
                // while starting.
                var messages = Harness.Answering(DialogResult.OK, () => Application.Run(new InPowerSupportFilesMigration.MakeZip()));

                Assert.StartsWith("Value cannot be null.", messages.Single());
            }
            finally
            {
                // Runs whether or not the assertion passed, because every test in the process
                // shares this registry folder.
                paths.SetValue("PwrGen Common", Path.GetDirectoryName(Harness.BSettingsPath));
            }
        }

        [Fact]
        public void StatusLinesAreLoggedBesideTheProgram()
        {
            using (var form = Harness.Start())
            {
                // The log sits beside the executable and is named from today's date in
                // month-day-year form.
                var log = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ZIPLog-" + System.DateTime.Today.ToString("MM-dd-yyyy") + ".txt");
                var statusLine = form.Find<TextBox>("textBox_Status").Lines[0];

                Assert.Contains(statusLine, File.ReadAllLines(log));
            }
        }

        [Fact]
        public void OperationModeSwitchesButtonsAndClearsPath()
        {
            using (var form = Harness.Start())
            {
                // Setting Checked runs the form's change handlers synchronously, so the assertions
                // can follow at once.
                form.Find<RadioButton>("Radio_UNZIP").Checked = true;
                Assert.False(form.Find<Button>("BTN_ZIP").Enabled);
                Assert.True(form.Find<Button>("btn_UNZIP").Enabled);
                Assert.Equal("Locate ZIP File Path", form.Find<Button>("btn_BROWSE_DEST_PATH").Text);
                Assert.Equal("Note: Application will search 'EToolsBackup.zip' file on above selected path.", form.Find<Label>("label2").Text);
                Assert.Equal("", form.Find<TextBox>("textBox_Browse").Text);

                form.Find<RadioButton>("Radio_ZIP").Checked = true;
                Assert.True(form.Find<Button>("BTN_ZIP").Enabled);
                Assert.False(form.Find<Button>("btn_UNZIP").Enabled);
                Assert.Equal("Destination Folder", form.Find<Button>("btn_BROWSE_DEST_PATH").Text);
            }
        }

        [Fact]
        public void BrowseForBackupMakesEToolsBackupInTheChosenFolder()
        {
            using (var form = Harness.Start())
            {
                var destination = Directory.CreateDirectory(Path.Combine(Harness.InstallPath, "Transfer")).FullName;

                // The form appends a literal backslash and EToolsBackup to the chosen folder, so
                // the expected strings are built the same way.
                Harness.Answering(DialogResult.OK, form.Find<Button>("btn_BROWSE_DEST_PATH").PerformClick, destination);

                Assert.True(Directory.Exists(Path.Combine(destination, "EToolsBackup")));
                Assert.Equal(destination + "\\EToolsBackup", form.Find<TextBox>("textBox_Browse").Text);
                Assert.Contains("Selected destination folder for ZIP file is " + destination + "\\EToolsBackup", form.Find<TextBox>("textBox_Status").Text);
            }
        }

        [Fact]
        public void BrowseForExtractRefusesAFolderWithoutTheZip()
        {
            using (var form = Harness.Start())
            {
                form.Find<RadioButton>("Radio_UNZIP").Checked = true;

                // InstallPath holds no EToolsBackup.zip directly, so the form warns and leaves the
                // browse box empty.
                var messages = Harness.Answering(DialogResult.OK, form.Find<Button>("btn_BROWSE_DEST_PATH").PerformClick, Harness.InstallPath);

                Assert.StartsWith("\"EToolsBackup.zip\" file does not exist on the selected path : " + Harness.InstallPath, messages.Single());
                Assert.Equal("", form.Find<TextBox>("textBox_Browse").Text);
            }
        }

        [Fact]
        public void ZipSupportFilesSavesEachFolderAndRemovesTheCopies()
        {
            using (var form = Harness.Start())
            {
                var messages = Harness.Answering(DialogResult.OK, form.Find<Button>("BTN_ZIP").PerformClick);

                Assert.StartsWith("\"EToolsBackup.zip\" file is saved on", messages.Single());
                using (var zip = ZipFile.Read(ZipPath))
                {
                    var entries = zip.EntryFileNames.ToList();
                    // Entry names use forward slashes and keep nested folders such as Unit7, so
                    // subfolders are archived recursively.
                    foreach (var entry in new[] { "BSETTINGS.xml", "Captured Files/c1.cap", "Captured Files/Unit7/c2.cap", "InpMonitor Files/m1.mon",
                        "EngStripChart Files/s1.stc", "InpReports File/r1.rpt", "MFGGateway File/g1.gw", "MFGSerial File/sn1.ser" })
                    {
                        Assert.Contains(entry, entries);
                    }
                }
                // Only the zip remains in the backup folder, so any per-folder copies made for
                // zipping were removed.
                Assert.Equal(new[] { ZipPath }, Directory.GetFileSystemEntries(BackupFolder));
            }
        }

        [Fact]
        public void ZipSupportFilesAnsweredNoKeepsTheExistingZip()
        {
            using (var form = Harness.Start())
            {
                // A plain-text file stands where the archive goes; answering No must leave its
                // bytes and the folder untouched.
                File.WriteAllText(ZipPath, "earlier backup");

                var messages = Harness.Answering(DialogResult.No, form.Find<Button>("BTN_ZIP").PerformClick);

                Assert.Contains("already exists", messages.Single());
                Assert.Equal("earlier backup", File.ReadAllText(ZipPath));
                Assert.Equal(new[] { ZipPath }, Directory.GetFileSystemEntries(BackupFolder));
            }
        }

        [Fact]
        public void ZipSupportFilesWithoutPathAsksToBrowse()
        {
            using (var form = Harness.Start())
            {
                form.Find<RadioButton>("Radio_UNZIP").Checked = true;
                // Switching to extract clears the path and switching back does not restore it, so
                // zipping has no destination.
                form.Find<RadioButton>("Radio_ZIP").Checked = true;

                var messages = Harness.Answering(DialogResult.OK, form.Find<Button>("BTN_ZIP").PerformClick);

                Assert.Equal("Please Browse location for EToolsBackup.zip folder", messages.Single());
                Assert.False(File.Exists(ZipPath));
            }
        }

        [Fact]
        public void ExtractSupportFilesRestoresFilesAndMergesBSettings()
        {
            using (var form = Harness.Start())
            {
                // A real backup is made first, so the settings and monitor file captured here are
                // what extraction restores.
                Harness.Answering(DialogResult.OK, form.Find<Button>("BTN_ZIP").PerformClick);
                var monitorFile = Path.Combine(Harness.InstallPath, "InPower", "Monitor", "m1.mon");
                File.Delete(monitorFile);
                var machine = new XmlDocument();
                machine.Load(Harness.BSettingsPath);
                // These three edits are made after the backup: RIL returns to the backed-up value
                // after extraction, while the other two keep the machine's values.
                machine.SelectSingleNode(ServerNode + "/Paths/@MFG_RIL_Remote_Path").Value = "//this/ril";
                machine.SelectSingleNode(ServerNode + "/@SystemOfMeasurement").Value = "Imperial";
                machine.SelectSingleNode(ServerNode + "/Sites/Simulator/@Path").Value = "/this/simulator";
                machine.Save(Harness.BSettingsPath);

                form.Find<RadioButton>("Radio_UNZIP").Checked = true;
                // The zip exists in BackupFolder, so choosing it must raise no message box.
                Assert.Empty(Harness.Answering(DialogResult.OK, form.Find<Button>("btn_BROWSE_DEST_PATH").PerformClick, BackupFolder));
                var messages = Harness.Answering(DialogResult.OK, form.Find<Button>("btn_UNZIP").PerformClick);

                Assert.Equal("Support files copied to respective folders. Extraction Successful.", messages.Single());
                Assert.Equal("InPower monitor\n", File.ReadAllText(monitorFile));
                var merged = new XmlDocument();
                merged.Load(Harness.BSettingsPath);
                Assert.Equal("//mfg/ril", merged.SelectSingleNode(ServerNode + "/Paths/@MFG_RIL_Remote_Path").Value);
                Assert.Equal("Imperial", merged.SelectSingleNode(ServerNode + "/@SystemOfMeasurement").Value);
                Assert.Equal("/this/simulator", merged.SelectSingleNode(ServerNode + "/Sites/Simulator/@Path").Value);
                var common = Path.GetDirectoryName(Harness.BSettingsPath);
                // Extraction leaves two extra copies of the settings file beside BSETTINGS.xml.
                Assert.True(File.Exists(Path.Combine(common, "BSETTINGS_Original.xml")));
                Assert.True(File.Exists(Path.Combine(common, "BSETTINGS_OriginalBackup.xml")));
            }
        }

        [Fact]
        public void ExtractSupportFilesWithoutPathAsksToBrowse()
        {
            using (var form = Harness.Start())
            {
                form.Find<RadioButton>("Radio_UNZIP").Checked = true;
                // This snapshot shows that extracting without a path rewrites nothing and makes no
                // _Original copy.
                var settings = File.ReadAllText(Harness.BSettingsPath);

                var messages = Harness.Answering(DialogResult.OK, form.Find<Button>("btn_UNZIP").PerformClick);

                Assert.Equal("Please Browse folder for EToolsBackup.zip file", messages.Single());
                Assert.Equal(settings, File.ReadAllText(Harness.BSettingsPath));
                Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(Harness.BSettingsPath), "BSETTINGS_Original.xml")));
            }
        }

        [Fact]
        public void HelpDocumentStandsWhereViewHelpOpensIt()
        {
            // CodeBase is a URI; LocalPath turns it into a file path so the PDF is looked for
            // beside the application assembly.
            var help = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(InPowerSupportFilesMigration.MakeZip).Assembly.CodeBase).LocalPath), "ETools Support Files Migration Help Document.pdf");

            Assert.StartsWith("%PDF", File.ReadAllText(help));
        }

        [Fact]
        public void ReplaceNodeValueSavesThePathOfAMatchingNodeOnly()
        {
            using (var form = Harness.Start())
            {
                // A matching node returns true, and its Path attribute is set and saved.
                Assert.True(form.ReplaceNodeValue(Harness.BSettingsPath, "/new/simulator", ServerNode + "/Sites/Simulator"));
                var settings = new XmlDocument();
                settings.Load(Harness.BSettingsPath);
                Assert.Equal("/new/simulator", settings.SelectSingleNode(ServerNode + "/Sites/Simulator/@Path").Value);

                var saved = File.ReadAllText(Harness.BSettingsPath);
                // With no match, false is returned and the file text stays identical.
                Assert.False(form.ReplaceNodeValue(Harness.BSettingsPath, "/other", ServerNode + "/Sites/Missing"));
                Assert.Equal(saved, File.ReadAllText(Harness.BSettingsPath));
            }
        }

        [Fact]
        public void ClearLogsClearsTheStatusOnYesOnly()
        {
            using (var form = Harness.Start())
            {
                var status = form.Find<TextBox>("textBox_Status");
                var clearLogs = form.Find<Button>("button1");

                // No keeps the status text and Yes empties it.
                Harness.Answering(DialogResult.No, clearLogs.PerformClick);
                Assert.Contains("Installed tools", status.Text);

                Harness.Answering(DialogResult.Yes, clearLogs.PerformClick);
                Assert.Equal("", status.Text);
            }
        }
    }
}
