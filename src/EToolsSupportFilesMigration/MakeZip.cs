/*
 * Backs up a tool installation's settings XML and data folders into one ZIP archive, and restores
 * them from that archive on another machine. The constructor reads the install and settings paths
 * from the registry, reads each data folder location from the settings XML (falling back to fixed
 * subfolders of the install folder), and preselects backup or extract mode. In backup mode,
 * BTN_ZIP_Click stages the settings file, the non-empty data folders and today's log under the
 * chosen folder, zips that folder with DotNetZip, then deletes the staged copies. In extract mode,
 * BTN_EXTRACT_Click checks disk space and unzips beside the archive; ExtractDataToETools then
 * merges the archived settings file with this machine's copy and copies each recognised folder
 * back to its location. The staging folder names must match the names extraction looks for, and
 * every step reports through Status_Update to the status box and a dated log file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Configuration;

using Ionic.Zip;
using Microsoft.Win32;
using System.Diagnostics;

namespace InPowerSupportFilesMigration
{
    public partial class MakeZip : Form
    {
        #region Variables

        /// <summary>
        /// Stays "" unless GetPathFromRegistry finds strToolName equal to one of its listed values,
        /// in which case it becomes strServiceTool.
        /// </summary>
        public string strCurrentTool = "";
        public string strToolName = "";
        /// <summary>
        /// The next three fields hold the raw registry values returned by IsToolInstalled, or null
        /// when a value is absent. The constructor aborts only when all three are null, and
        /// ExtractDataToETools merges the settings XML only when strMFGToolName has one exact
        /// value.
        /// </summary>
        public string strMFGToolName = "";
        public string strInPowerToolName= "";
        public string strEngineeringToolName = "";

        /// <summary>
        /// Registry value names looked up under the Paths key by GetPathFromRegistry;
        /// POWERGEN_COMMEN names the folder that holds the settings XML file.
        /// </summary>
        const string POWERGEN_SHARED = "PwrGen Shared";
        const string POWERGEN_COMMEN = "PwrGen Common";

        const string strServiceTool = "ServiceTool";
        const string strLiteTool = "nvp";
        /// <summary>
        /// Value names read from the Config registry key by IsToolInstalled; each found value
        /// becomes one of the tool name fields above.
        /// </summary>
        const string strMfgTool = "MfgTool Version";
        const string strInPowerTool = "InPower Version";
        const string strEngTool = "EngTool Version";
        /// <summary>
        /// The staging destinations are fields rather than locals so that DeleteBackupFiles can
        /// remove them after the archive is written. Each one is rebuilt on every backup run whose
        /// matching source path is non-null.
        /// </summary>
        public string strBSettingXmlBackup;
        public string strCaptureFileBackup;
        public string strInpMonitorFileBackup;
        public string strEngStripChartBackup;
        public string strInpStripChartBackup;
        public string strMFGGatewayBackup;
        public string strMFGSerialBackup;
        public string strEngMonitorFileBackup;
        public string strInpReportsBackup;
        public string strEngReportsBackup;
        public string strLogFileBackup;
        /// <summary>
        /// Working folder whose meaning depends on mode. When backing up, it is the folder that
        /// receives staged copies and the archive. When browsing to extract, it is the folder that
        /// must hold the archive. BTN_EXTRACT_Click overwrites it with the full archive path.
        /// </summary>
        string strBakupInPowerPath;
        /// <summary>
        /// Full path of this machine's settings XML: the registry folder plus the file name from
        /// the BSETTING_FILE app setting.
        /// </summary>
        string strBSettingXmlPath;

        /// <summary>
        /// Source locations of the data folders. They are read from the settings XML, or filled by
        /// the constructor with fixed subfolders of the install path when the XML has no such
        /// attribute. Backup copies from them and extraction copies back into them.
        /// </summary>
        string strNode_CaptureFilePath;
        string strNode_EngMonitorFilePath;
        string strNode_InpMonitorFilePath;

        string strNode_EngStripChartPath;
        string strNode_InpStripChartPath;

        string strNode_MFGGatewayPath;
        string strNode_MFGSerialPath;

        /// <summary>
        /// Unlike the folders above, the two reports paths and the capture backup path are never
        /// read from the XML; they are always derived from the install path.
        /// </summary>
        string strNode_InPowerReportsPath;
        string strNode_EngReportsPath;

        /// <summary>
        /// Install folder from the Paths key in the 32-bit registry view; it is read twice in the
        /// constructor and again for every extracted folder.
        /// </summary>
        string strNode_ToolInstalltionPath;
        string strNode_CaptureBackupFilePath;
        string strCaptureBackupFileBackup;

        #endregion

        #region InPowerSupportAPPlicationConstructor

        /// <summary>
        /// The install path is read before InitializeComponent because Check_SupportingFiles may
        /// end the application before any control exists. Everything after InitializeComponent may
        /// touch controls.
        /// </summary>
        public MakeZip()
        {
            strNode_ToolInstalltionPath = GetInstalltionPath("Installation Path");

            // Looks for the zip library and the config file under the install folder's
            // SupportFilesMigration subfolder, and shows the abort message when either is missing.
            Check_SupportingFiles(strNode_ToolInstalltionPath);
        
            InitializeComponent();

            // Extract mode is preselected only when the OS reports major version 10; any other
            // version starts in backup mode.
            var os = System.Environment.OSVersion;
            var major = os.Version.Major;
            if (major == 10)
            {
                // Checking Radio_UNZIP leaves Radio_ZIP unchecked, as it already was, so no
                // CheckedChanged handler runs. That is why SetControls is also called explicitly
                // below.
                Radio_UNZIP.Checked = true;
            }
            else
            {
                // This change raises Radio_ZIP's CheckedChanged, which clears the path box and
                // runs SetControls. The explicit call that follows repeats that work, which does
                // no harm.
                Radio_ZIP.Checked = true;
            }
            SetControls();

            // IsToolInstalled returns null for any value that is absent, so each name below may be
            // null.
            strMFGToolName = IsToolInstalled(strMfgTool);
            strInPowerToolName = IsToolInstalled(strInPowerTool);
            strEngineeringToolName = IsToolInstalled(strEngTool);

            
            // Maps the three recognised codes in strInPowerToolName to a display label placed
            // between the other two names. Any other value, including null, falls to the last
            // branch, which shows only the other two names.
            if (strInPowerToolName == "npr")
            {
                Status_Update("Installed tools : " + strMFGToolName +"**InPower Lite" + "**" + strEngineeringToolName);
            }
                
            else if (strInPowerToolName == "Rvp")
            {
                Status_Update("Installed tools : " + strMFGToolName + "**InPower Zendelio" + "**" + strEngineeringToolName);
            }
            else if (strInPowerToolName == "inp")
            {
                Status_Update("Installed tools : " + strMFGToolName + "**InPower Pro" + "**" + strEngineeringToolName );
            }
            else
            {
                // A null name concatenates as an empty string, so this line still prints when some
                // tools are missing.
                Status_Update("Installed tools : " + strMFGToolName  + "**" + strEngineeringToolName);        
            }
            
            // Aborts only when none of the three registry values exists; one installed tool is
            // enough to continue.
            if (strMFGToolName == null && strInPowerToolName == null && strEngineeringToolName == null)
            {
                MessageBox.Show("InPower/Enginering/MFG Tool not detected on the machine . Application aborted.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Application.Exit alone would let the constructor go on running. Environment.Exit
                // ends the process at once, so nothing below it runs in that case.
                Application.Exit(); 
                Environment.Exit(0);
                return;
            }

            // GetPathFromRegistry walks the key path without the Wow6432Node segment that
            // GetInstalltionPath and IsToolInstalled use, so the two lookups can read different
            // registry views.
            var strToolInstalltionPath = GetPathFromRegistry("Installation Path");
            textBox_Browse.Text = strToolInstalltionPath;
            // Default backup working folder, e.g. an install path of C:\Tools gives
            // C:\Tools\EToolsBackup. The mode change in the constructor has already cleared the
            // field, so this default replaces the empty value.
            strBakupInPowerPath = strToolInstalltionPath + "\\" + "EToolsBackup";

            // CreateDirectory also creates any missing parent folders; the Exists test only skips
            // the call when the folder is already there.
            if (!System.IO.Directory.Exists(strBakupInPowerPath))
            {
                System.IO.Directory.CreateDirectory(strBakupInPowerPath);
            }

            // The settings file name comes from the app config file, which Check_SupportingFiles
            // already required to exist next to the utility.
            strBSettingXmlPath = GetPathFromRegistry(POWERGEN_COMMEN);
            if (!string.IsNullOrEmpty(strBSettingXmlPath))
            {
                try
                {
                    // If the BSETTING_FILE key is absent, AppSettings yields null, which
                    // concatenates as empty, leaving a path that ends in a backslash.
                    strBSettingXmlPath = strBSettingXmlPath + "\\" + System.Configuration.ConfigurationManager.AppSettings["BSETTING_FILE"];
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
            }

            // Each call reopens and scans the whole XML. It returns the first matching attribute
            // (see ReadXMLNode) or null, and a null result triggers the fallback below.
            strNode_CaptureFilePath = ReadXMLNode(strBSettingXmlPath, "CapturedWDSPCFiles");
            strNode_EngMonitorFilePath = ReadXMLNode(strBSettingXmlPath, "Eng_Monitor");
            strNode_InpMonitorFilePath = ReadXMLNode(strBSettingXmlPath, "InPower_Monitor");
            strNode_EngStripChartPath = ReadXMLNode(strBSettingXmlPath, "Eng_StripChart");
            strNode_InpStripChartPath = ReadXMLNode(strBSettingXmlPath, "InPower_StripChart");
            strNode_MFGGatewayPath = ReadXMLNode(strBSettingXmlPath, "MFG_Gateway_Local_Path");
            strNode_MFGSerialPath = ReadXMLNode(strBSettingXmlPath, "MFG_Serial_Local_Path");

            // Reads the same install path as the first line of the constructor; the fallbacks
            // below run only when it is present.
            strNode_ToolInstalltionPath = GetInstalltionPath("Installation Path");

            // Only locations still null after the XML lookup get a fixed subfolder of the install
            // path. Any value found in the XML, even an empty string, is kept as is.
            if (strNode_ToolInstalltionPath != null)
            {
                if (strNode_CaptureFilePath == null)
                {
                    // The left operand is null here, and concatenating null yields an empty
                    // string, so the result is just the install path plus the subfolder, e.g.
                    // C:\Tools\Power Generation\Shared\Captured Files.
                    strNode_CaptureFilePath = strNode_CaptureFilePath + strNode_ToolInstalltionPath + "\\Power Generation\\Shared\\Captured Files";
                }
                if (strNode_EngMonitorFilePath == null)
                {
                    strNode_EngMonitorFilePath = strNode_EngMonitorFilePath + strNode_ToolInstalltionPath + "\\Engineering Tool\\Monitor";
                }
                if (strNode_InpMonitorFilePath == null)
                {
                    strNode_InpMonitorFilePath = strNode_InpMonitorFilePath + strNode_ToolInstalltionPath + "\\InPower\\Monitor";
                }
                if (strNode_EngStripChartPath == null)
                {
                    strNode_EngStripChartPath = strNode_EngStripChartPath + strNode_ToolInstalltionPath + "\\Engineering Tool\\StripChart";
                }
                if (strNode_InpStripChartPath == null)
                {
                    strNode_InpStripChartPath = strNode_InpStripChartPath + strNode_ToolInstalltionPath + "\\InPower\\StripChart";
                }
                if (strNode_MFGGatewayPath == null)
                {
                    strNode_MFGGatewayPath = strNode_MFGGatewayPath + strNode_ToolInstalltionPath + "\\MFG\\Gateway";
                }
                if (strNode_MFGSerialPath == null)
                {
                    strNode_MFGSerialPath = strNode_MFGSerialPath + strNode_ToolInstalltionPath + "\\MFG\\Serial";
                }
                // These three fields start as null, so each becomes install path + fixed
                // subfolder. If the install path is missing they stay null and backup and
                // extraction skip them.
                strNode_InPowerReportsPath = strNode_InPowerReportsPath + strNode_ToolInstalltionPath + "\\InPower\\Reports";
                strNode_EngReportsPath = strNode_EngReportsPath + strNode_ToolInstalltionPath + "\\Engineering Tool\\Reports";
                strNode_CaptureBackupFilePath = strNode_CaptureBackupFilePath + strNode_ToolInstalltionPath + "\\Power Generation\\Shared\\Captured Files Backup";
            }
            // Resets the bar to 0 of 100; the progress handlers later replace Maximum with the
            // entry count of each archive.
            progressBarZip.Value = 0;
            progressBarZip.MarqueeAnimationSpeed = 10;
            progressBarZip.Maximum = 100;
            progressBarZip.Style = ProgressBarStyle.Continuous;
        }

        /// <summary>
        /// Keeps the controls consistent with the selected mode: only the matching action button is
        /// enabled, and the browse button and note describe what the chosen path will be used for.
        /// </summary>
        private void SetControls()
        {
            if (Radio_ZIP.Checked)
            {
                BTN_ZIP.Enabled = true;
                btn_UNZIP.Enabled = false;
                btn_BROWSE_DEST_PATH.Text = "Destination Folder";
                label2.Text = "Note: Application will automatically create 'EToolsBackup' folder on above selected path.";
            }
            else
            {
                // Extract mode: the ZIP button is disabled so a backup cannot be written while an
                // extract path is selected.
                BTN_ZIP.Enabled = false;
                btn_UNZIP.Enabled = true;
                btn_BROWSE_DEST_PATH.Text = "Locate ZIP File Path";
                label2.Text = "Note: Application will search 'EToolsBackup.zip' file on above selected path.";
            }
        }

        /// <summary>
        /// Wired only to Radio_ZIP. Because both radio buttons share one group box, any switch of
        /// mode changes Radio_ZIP's state, so this single handler sees every change.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing both the box and the field forces a fresh browse after a mode switch, so a
            // backup folder is never reused as an extract folder or the reverse.
            textBox_Browse.Clear();
            strBakupInPowerPath = "";
            progressBarZip.Value = 0;
            SetControls();
        }

        #endregion

        #region DirectoryZip

        /// <summary>
        /// BrowseEvent for filepath
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BROWSE_DEST_PATH_Click(object sender, EventArgs e)
        {
            // Sets strBakupInPowerPath from the chosen folder and then checks it for the current
            // mode. A cancelled dialog keeps the previous field value and still runs the checks
            // below.
            try
            {
                FolderBrowserDialog folderBrowseDialog = new FolderBrowserDialog();
                if (folderBrowseDialog.ShowDialog() == DialogResult.OK)
                {
                    // Both the field and the visible box are set. BTN_ZIP_Click tests the box but
                    // uses the field; BTN_EXTRACT_Click reads the box back into the field.
                    strBakupInPowerPath = folderBrowseDialog.SelectedPath;
                    textBox_Browse.Text = folderBrowseDialog.SelectedPath;
                }
                if (strBakupInPowerPath != null)
                {
                    // Backup mode: makes sure the working folder is a backup subfolder of the
                    // selection rather than the selected folder itself.
                    if (!Radio_UNZIP.Checked)
                    {
                        // This is a plain substring test, so any path containing \EToolsBackup,
                        // e.g. D:\Data\EToolsBackup\Old, is used unchanged.
                        if (!strBakupInPowerPath.Contains(@"\" + "EToolsBackup"))
                        {
                            DirectoryInfo dirinfo = new DirectoryInfo(strBakupInPowerPath);

                            // Append EToolsBackup directly after a drive root as well.
                            if (dirinfo.Parent != null)
                            {
                                // Example: D:\Data becomes D:\Data\EToolsBackup.
                                strBakupInPowerPath = strBakupInPowerPath + "\\" + "EToolsBackup";
                            }
                            else
                            {
                                // A root such as D:\ already ends with a separator, so the result
                                // is D:\EToolsBackup.
                                strBakupInPowerPath = strBakupInPowerPath + "EToolsBackup";
                            }
                            textBox_Browse.Text = strBakupInPowerPath;
                        }
                    }
                    else
                    {
                        // Extract mode: the archive must sit directly in the selected folder under
                        // this exact file name. Otherwise the selection is discarded and the user
                        // must browse again.
                        if (!File.Exists(strBakupInPowerPath + "\\" + "EToolsBackup.zip"))
                        {
                            MessageBox.Show("\"EToolsBackup.zip\" file does not exist on the selected path : " + strBakupInPowerPath + " Please verify and retry!");
                            strBakupInPowerPath = "";
                            textBox_Browse.Text = "";
                            return;
                        }
                    }
                    // In backup mode this creates the appended subfolder. In extract mode the
                    // folder already exists, because the archive was found in it.
                    if (!System.IO.Directory.Exists(strBakupInPowerPath))
                    {
                        System.IO.Directory.CreateDirectory(strBakupInPowerPath);
                    }
                    Status_Update("Selected destination folder for ZIP file is " + strBakupInPowerPath);
                }
            }
            catch (UnauthorizedAccessException unauthorizedEx)
            {
                // Raised, for example, when CreateDirectory is denied; the box is cleared, but the
                // field keeps the rejected path.
                MessageBox.Show("Please select authorized location" + "\n" + unauthorizedEx.Message, "Unauthorized Location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox_Browse.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Folder Zip", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// DirectoryZipper for ZipManufacturingBackupFiles
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        /// <param name="copySubDirs"></param>
        private void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Recursively copies a directory tree, overwriting files of the same name, and creates
            // destination folders as needed. Throws DirectoryNotFoundException when the source is
            // missing; every caller checks Exists or lists existing folders first.
            var dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // The subfolder list is taken before the destination is created, so a destination
            // nested inside the source is not picked up during this copy.
            var dirs = dir.GetDirectories();

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            foreach (var file in dir.GetFiles())
            {
                var tempPath = Path.Combine(destDirName, file.Name);
                // Overwrite is true, so copying into a folder that already has the same files
                // replaces them instead of throwing; restore depends on this.
                file.CopyTo(tempPath, true);
            }

            // Example: source\A\x.dat ends up at dest\A\x.dat. Every call here passes true, so
            // whole trees are copied.
            if (copySubDirs)
            {
                foreach (var subdir in dirs)
                {
                    var tempPath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, tempPath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Builds the archive in four ordered steps: stage copies into strBakupInPowerPath, zip
        /// that whole folder, delete the staged copies, reset the bar. Any exception stops the
        /// sequence and shows a message, and the staged copies made so far are left in place.
        /// </summary>
        private void BTN_ZIP_Click(object sender, EventArgs e)
        {
            progressBarZip.Value = 0;
            // The archive is written inside the same folder it archives.
            string strZipPath = strBakupInPowerPath + "\\" + "EToolsBackup.zip";
            // The visible box is tested, not the field. Both are cleared together on a mode change
            // and set together by the browse dialog.
            if (!string.IsNullOrEmpty(textBox_Browse.Text))
            {
                //delete EToolsbackup.zip if exists
                if (File.Exists(strZipPath))
                {
                    // Answering No leaves the existing archive untouched and only logs the
                    // refusal.
                    if (MessageBox.Show("\"EToolsBackup.zip\" file already exists. Do you want to overwrite existing file ? ", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        Status_Update("Not overwriting existing file", true);
                        return;
                    }
                    // The old archive must go before AddDirectory below, or it would be packed
                    // into the new one.
                    File.Delete(strZipPath);
                }
                try
                {
                    // File.Copy throws when the settings file is missing; the generic catch then
                    // shows the message and nothing is zipped.
                    strBSettingXmlBackup = strBakupInPowerPath + @"\BSETTINGS.xml";
                    File.Copy(strBSettingXmlPath, strBSettingXmlBackup, true);
                    Status_Update("BSETTINGS.xml successfully copied to " + strBSettingXmlBackup);

                    // Every block below follows one pattern: skip if the source path is null, log
                    // only if the source folder is missing, skip if it is empty, otherwise copy
                    // the tree into a fixed subfolder name.
                    if (strNode_CaptureFilePath != null)
                    {
                        strCaptureFileBackup = null;
                        // This subfolder name must match the one ExtractDataToETools compares
                        // against, or that folder is ignored on restore.
                        strCaptureFileBackup = strCaptureFileBackup + strBakupInPowerPath + @"\Captured Files";
                        if (Directory.Exists(strNode_CaptureFilePath))
                        {
                            // A source with neither files nor subfolders is not copied, so no
                            // empty staging folder is created for it and nothing ends up in the
                            // archive for it.
                            if (!Directory.GetDirectories(strNode_CaptureFilePath).Length.Equals(0) || !Directory.GetFiles(strNode_CaptureFilePath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_CaptureFilePath, strCaptureFileBackup, true);
                                Status_Update("Capture files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            // The true flag sends the message to the log file only, keeping the
                            // status box limited to what was actually copied.
                            Status_Update("Directory does not exist " + strNode_CaptureFilePath, true);
                        }
                    }

                    if (strNode_CaptureBackupFilePath != null)
                    {
                        strCaptureBackupFileBackup = null;
                        // Filled only from the install path (see the constructor), so it is null
                        // when no install path exists.
                        strCaptureBackupFileBackup = strCaptureBackupFileBackup + strBakupInPowerPath + @"\Captured Files Backup";
                        if (Directory.Exists(strNode_CaptureBackupFilePath))
                        {
                            if (!Directory.GetDirectories(strNode_CaptureBackupFilePath).Length.Equals(0) || !Directory.GetFiles(strNode_CaptureBackupFilePath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_CaptureBackupFilePath, strCaptureBackupFileBackup, true);
                                Status_Update("Capture files Backup copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exist " + strNode_CaptureBackupFilePath, true);
                        }
                    }

                    if (strNode_EngMonitorFilePath != null)
                    {
                        strEngMonitorFileBackup = null;
                        // Each staging field is reset first, so DeleteBackupFiles always targets
                        // this run's folder.
                        strEngMonitorFileBackup = strEngMonitorFileBackup + strBakupInPowerPath + @"\EngMonitor Files";
                        if (Directory.Exists(strNode_EngMonitorFilePath))
                        {
                            if (!Directory.GetDirectories(strNode_EngMonitorFilePath).Length.Equals(0) || !Directory.GetFiles(strNode_EngMonitorFilePath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_EngMonitorFilePath, strEngMonitorFileBackup, true);
                                Status_Update("EngMonitor files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exists " + strNode_EngMonitorFilePath, true);
                        }
                    }

                    if (strNode_InpMonitorFilePath != null)
                    {
                        strInpMonitorFileBackup = null;
                        strInpMonitorFileBackup = strInpMonitorFileBackup + strBakupInPowerPath + @"\InpMonitor Files";
                        if (Directory.Exists(strNode_InpMonitorFilePath))
                        {
                            if (!Directory.GetDirectories(strNode_InpMonitorFilePath).Length.Equals(0) || !Directory.GetFiles(strNode_InpMonitorFilePath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_InpMonitorFilePath, strInpMonitorFileBackup, true);
                                Status_Update("InpMonitor files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exist " + strNode_InpMonitorFilePath, true);
                        }
                    }

                    if (strNode_EngStripChartPath != null)
                    {
                        strEngStripChartBackup = null;
                        strEngStripChartBackup = strEngStripChartBackup + strBakupInPowerPath + @"\EngStripChart Files";
                        if (Directory.Exists(strNode_EngStripChartPath))
                        {
                            if (!Directory.GetDirectories(strNode_EngStripChartPath).Length.Equals(0) || !Directory.GetFiles(strNode_EngStripChartPath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_EngStripChartPath, strEngStripChartBackup, true);
                                Status_Update("EngStripChart files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exist " + strNode_EngStripChartPath, true);
                        }
                    }

                    if (strNode_InpStripChartPath != null)
                    {
                        strInpStripChartBackup = null;
                        strInpStripChartBackup = strInpStripChartBackup + strBakupInPowerPath + @"\InpStripChart Files";
                        if (Directory.Exists(strNode_InpStripChartPath))
                        {
                            if (!Directory.GetDirectories(strNode_InpStripChartPath).Length.Equals(0) || !Directory.GetFiles(strNode_InpStripChartPath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_InpStripChartPath, strInpStripChartBackup, true);
                                Status_Update("InpStripChart files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exist " + strNode_InpStripChartPath, true);
                        }
                    }

                    if (strNode_MFGGatewayPath != null)
                    {
                        strMFGGatewayBackup = null;
                        // The MFG subfolders use singular names ("File"); extraction compares
                        // against the same spelling.
                        strMFGGatewayBackup = strMFGGatewayBackup + strBakupInPowerPath + @"\MFGGateway File";
                        if (Directory.Exists(strNode_MFGGatewayPath))
                        {
                            if (!Directory.GetDirectories(strNode_MFGGatewayPath).Length.Equals(0) || !Directory.GetFiles(strNode_MFGGatewayPath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_MFGGatewayPath, strMFGGatewayBackup, true);
                                Status_Update("MFGGateway files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exist " + strNode_MFGGatewayPath, true);
                        }
                    }

                    if (strNode_MFGSerialPath != null)
                    {
                        strMFGSerialBackup = null;
                        strMFGSerialBackup = strMFGSerialBackup + strBakupInPowerPath + @"\MFGSerial File";
                        if (Directory.Exists(strNode_MFGSerialPath))
                        {
                            if (!Directory.GetDirectories(strNode_MFGSerialPath).Length.Equals(0) || !Directory.GetFiles(strNode_MFGSerialPath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_MFGSerialPath, strMFGSerialBackup, true);
                                Status_Update("MFGSerial files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exist " + strNode_MFGSerialPath, true);
                        }
                    }


                    if (strNode_InPowerReportsPath != null)
                    {
                        strInpReportsBackup = null;
                        // The reports paths are always non-null when an install path exists, so
                        // these blocks run on every backup made on such a machine.
                        strInpReportsBackup = strInpReportsBackup + strBakupInPowerPath + @"\InpReports File";
                        if (Directory.Exists(strNode_InPowerReportsPath))
                        {
                            if (!Directory.GetDirectories(strNode_InPowerReportsPath).Length.Equals(0) || !Directory.GetFiles(strNode_InPowerReportsPath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_InPowerReportsPath, strInpReportsBackup, true);
                                Status_Update("InPower Reports files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exist " + strNode_InPowerReportsPath, true);
                        }
                    }

                    if (strNode_EngReportsPath != null)
                    {
                        strEngReportsBackup = null;
                        strEngReportsBackup = strEngReportsBackup + strBakupInPowerPath + @"\EngReports File";
                        if (Directory.Exists(strNode_EngReportsPath))
                        {
                            if (!Directory.GetDirectories(strNode_EngReportsPath).Length.Equals(0) || !Directory.GetFiles(strNode_EngReportsPath).Length.Equals(0))
                            {
                                DirectoryCopy(strNode_EngReportsPath, strEngReportsBackup, true);
                                Status_Update("Engineering Report files copied to " + strBakupInPowerPath);
                            }
                        }
                        else
                        {
                            Status_Update("Directory does not exist " + strNode_EngReportsPath, true);
                        }
                    }

                    //copy log file 
                    var logFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\";
                    // Same name pattern that WriteLog uses, month-day-year, so this finds today's
                    // log beside the executable.
                    logFile = logFile + "ZIPLog-" + DateTime.Today.ToString("MM-dd-yyyy") + ".txt";
                    
                    if (File.Exists(logFile))
                    {
                        strLogFileBackup = strBakupInPowerPath + @"\ZIPLog-" + DateTime.Today.ToString("MM-dd-yyyy") + ".txt";
                        // This copies a snapshot; messages logged afterwards, including this
                        // line's own message, go only to the original log.
                        File.Copy(logFile, strLogFileBackup, true);
                        Status_Update("Log file successfully copied to " + strLogFileBackup);
                    }

                    // Save runs synchronously; zipProgress receives its events to drive the bar
                    // and to show the completion message.
                    using (var zip = new Ionic.Zip.ZipFile())
                    {
                        zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Default;
                        zip.SaveProgress += zipProgress;
                        zip.StatusMessageTextWriter = System.Console.Out;
                        // AddDirectory adds everything currently in the working folder, staged or
                        // not; the old archive was already deleted above.
                        zip.AddDirectory(strBakupInPowerPath);
                        zip.Save(strZipPath);
                    }
                    // Only the staged copies are removed; the new archive and anything else
                    // already in the folder remain.
                    DeleteBackupFiles();
                    progressBarZip.Value = 0; //progress completed.
                }
                catch (UnauthorizedAccessException unauthorizedEx)
                {
                    // Raised, for example, when the working folder or one of its staging
                    // subfolders cannot be written.
                    MessageBox.Show("Please select authorized location " + "\n" + unauthorizedEx.Message, "Unauthorized Location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Folder Zip", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Please Browse location for EToolsBackup.zip folder", "File Path", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Removes each staged item whose path field is set. File.Exists and Directory.Exists
        /// return false for null, so items never staged are skipped. Directories are deleted
        /// recursively.
        /// </summary>
        private void DeleteBackupFiles()
        {
            if (System.IO.File.Exists(strBSettingXmlBackup))
            {
                System.IO.File.Delete(strBSettingXmlBackup);
            }
            // The log snapshot has to go too, because the next backup would otherwise zip it again
            // alongside the new one.
            if (File.Exists(strLogFileBackup))
            {
                File.Delete(strLogFileBackup);
            }
            if (Directory.Exists(strCaptureFileBackup))
            {
                Directory.Delete(strCaptureFileBackup, true);
            }
            if (Directory.Exists(strCaptureBackupFileBackup))
            {
                Directory.Delete(strCaptureBackupFileBackup, true);
            }
            if (Directory.Exists(strInpMonitorFileBackup))
            {
                Directory.Delete(strInpMonitorFileBackup, true);
            }
            if (Directory.Exists(strEngStripChartBackup))
            {
                Directory.Delete(strEngStripChartBackup, true);
            }
            if (Directory.Exists(strEngMonitorFileBackup))
            {
                Directory.Delete(strEngMonitorFileBackup, true);
            }
            if (Directory.Exists(strInpStripChartBackup))
            {
                Directory.Delete(strInpStripChartBackup, true);
            }
            if (Directory.Exists(strMFGGatewayBackup))
            {
                Directory.Delete(strMFGGatewayBackup, true);
            }
            if (Directory.Exists(strMFGSerialBackup))
            {
                Directory.Delete(strMFGSerialBackup, true);
            }
            if (Directory.Exists(strInpReportsBackup))
            {
                Directory.Delete(strInpReportsBackup, true);
            }
            if (Directory.Exists(strEngReportsBackup))
            {
                Directory.Delete(strEngReportsBackup, true);
            }
        }

        #endregion

        #region FileUnZip

        private void BTN_EXTRACT_Click(object sender, EventArgs e)
        {
            string strExtZipPath = null;
            // Reads the path from the box because the field may hold an archive path left over
            // from a previous extraction.
            strBakupInPowerPath = textBox_Browse.Text;
            // Extraction target: an EToolsBackup subfolder next to the archive, e.g.
            // D:\Move\EToolsBackup for D:\Move\EToolsBackup.zip.
            strExtZipPath = strBakupInPowerPath + "\\" + "EToolsBackup";
            try
            {
                if (!string.IsNullOrEmpty(textBox_Browse.Text))
                {
                    Directory.GetFiles(strBakupInPowerPath, "EToolsBackup.zip", SearchOption.TopDirectoryOnly);
                    // From here on the field holds the full archive path, not a folder; the
                    // completion message in zipProgress relies on it being a folder only in backup
                    // mode.
                    strBakupInPowerPath = strBakupInPowerPath + "\\" + "EToolsBackup.zip";

                    // Check for Drive space and return boolean Variable  
                    if (!Check_For_Drive_Space(strBakupInPowerPath, strBakupInPowerPath))
                    {
                        // Check_For_Drive_Space has already shown the drive's free space; this
                        // second box explains why extraction stops.
                        MessageBox.Show("InCal Extraction Utility found Insufficient free space on drive to proceed for InCal zip files Extraction , please try on drive with sufficient free space ", "Disk Space Issue", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // ZipFile.Read opens the existing archive; the using block disposes it after
                    // ExtractDataToETools has also finished.
                    using (var zip = Ionic.Zip.ZipFile.Read(strBakupInPowerPath))
                    {
                        zip.ExtractProgress += zip_ExtractProgress;
                        zip.StatusMessageTextWriter = Console.Out;
                        
                        if (!Directory.Exists(strExtZipPath))
                        {
                            Directory.CreateDirectory(strExtZipPath);
                        }
                        // Overwriting silently lets a repeated extraction into the same folder
                        // succeed without prompts.
                        zip.ExtractExistingFile = Ionic.Zip.ExtractExistingFileAction.OverwriteSilently;
                        zip.ExtractAll(strExtZipPath);
                        // Runs while the archive is still open; it reads only the extracted
                        // folder.
                        ExtractDataToETools(strExtZipPath);
                    }
                    progressBarZip.Value = 0; //progress completed.
                }
                else
                {
                    MessageBox.Show("Please Browse folder for EToolsBackup.zip file", "File Path", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (UnauthorizedAccessException unauthorizedEX)
            {
                MessageBox.Show(" Please move backup folder to " + "Authorized location" + "\n" + unauthorizedEX.Message, "Unauthorized Location", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Folder Extraction", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Restores from an extracted folder in two phases. First, only for one exact tool value,
        /// the archived settings XML is merged with this machine's copy. Then every recognised
        /// subfolder is copied to its local location. Unrecognised subfolders and top-level files
        /// other than the settings XML are ignored.
        /// </summary>
        private void ExtractDataToETools(string strBackupFilePath)
        {
            #region "BSETTINGS COPY FUNCTIONALITY"

            // The merge runs only when strMFGToolName equals this exact string; for any other
            // value, including null, the local settings XML is left unchanged.
            if (strMFGToolName == "Manufacturing Tool")
            {
                Status_Update("Manufactuing Tool Found..");

                #region BSETTINGS XML

                // Searches only the top level of the extracted folder, so at most one file matches
                // and the name test below always passes for it.
                foreach (string subfile in Directory.GetFiles(strBackupFilePath, "BSETTINGS.xml"))
                {
                    var strFileName = Path.GetFileName(subfile);
                    if (strFileName == "BSETTINGS.xml")
                    {
                        // Both copies are written beside the local settings file, in the folder
                        // strBSettingXmlPath points to.
                        string strSaveToFileBackup = "BSETTINGS_Original.xml";
                        string strExistingFileBackup = "BSETTINGS_OriginalBackup.xml";

                        string strPath = Path.GetDirectoryName(strBSettingXmlPath);
                        string strSavetoPath = Path.Combine(strPath, strSaveToFileBackup);
                        string strSaveExistingPath = Path.Combine(strPath, strExistingFileBackup); 

                        Status_Update("Copying BSETTINGS.xml File..");
                        // Creates Backup and Analyse XML files. 
                        if (!File.Exists(strSaveExistingPath))
                        {
                            // Written only once: the first restore keeps the machine's earliest
                            // settings here, and later restores never replace it.
                            File.Copy(strBSettingXmlPath, strSaveExistingPath);
                        }
                        // Refreshed on every restore with the settings as they were just before
                        // this restore; it is the source of the machine-specific values merged
                        // below.
                        File.Copy(strBSettingXmlPath, strSavetoPath, true);
                        // The archived file now replaces the live settings file; the steps below
                        // put selected machine-specific values back into it.
                        File.Copy(subfile, strBSettingXmlPath, true);

                        Status_Update("BSETTINGS.xml successfully copied to " + strSavetoPath);

                        // Load restored XML
                        XmlDocument oldDoc = new XmlDocument();
                        // Disabling the resolver keeps external entities and DTDs from being
                        // fetched while loading.
                        oldDoc.XmlResolver = null;
                        oldDoc.Load(strBSettingXmlPath);

                        // Load original XML
                        XmlDocument newDoc = new XmlDocument();
                        // This is the copy saved just above, holding this machine's settings
                        // before the restore.
                        newDoc.XmlResolver = null;
                        newDoc.Load(strSavetoPath);


                        // ImportNode with deep false copies the element and its attributes but not
                        // its children. So Settings, Config and Paths take this machine's
                        // attribute values, and the archived children of those elements are
                        // dropped.
                        XmlNode oldnode = oldDoc.SelectSingleNode("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Settings");
                        oldnode.ParentNode.ReplaceChild(oldDoc.ImportNode(newDoc.SelectSingleNode("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Settings"), false), oldnode);
                        
                        XmlNode oldnodec = oldDoc.SelectSingleNode("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Config");
                        oldnodec.ParentNode.ReplaceChild(oldDoc.ImportNode(newDoc.SelectSingleNode("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Config"), false), oldnodec);

                        XmlNode node = oldDoc.SelectSingleNode("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Paths");
                        node.ParentNode.ReplaceChild(oldDoc.ImportNode(newDoc.SelectSingleNode("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Paths"), false), node);

                        //old MFG path  
                        string strExistMFGSubFile = "";
                        // The remote path attributes are read from the archived file, so after the
                        // Paths swap above they are put back from the source machine.
                        string strExistMFGRIL = "";
                        string strExistMFGDFA = "";
                        string strExistMFGEControl = "";
                        string strExistMFGDfa2 = "";
                        string strExistMFGFeature = "";
                        string strExistMFGGateway = "";
                        string strExistMFGSerial = "";
                        string strExistMFGRoot = "";

                        // ReadXMLNode finds these as attributes of the Paths element; a missing
                        // attribute yields null.
                        strExistMFGSubFile = ReadXMLNode(subfile, "MFG_Subfile_Remote_Path");
                        strExistMFGRIL = ReadXMLNode(subfile, "MFG_RIL_Remote_Path");
                        strExistMFGDFA = ReadXMLNode(subfile, "MFG_Logical_DFA_Remote_Path"); ;
                        strExistMFGEControl = ReadXMLNode(subfile, "MFG_eControls_MOT_Remote_Path"); ;
                        strExistMFGDfa2 = ReadXMLNode(subfile, "MFG_DFA_Remote_Path"); ;
                        strExistMFGFeature = ReadXMLNode(subfile, "MFG_Feature_Remote_Path"); ;
                        strExistMFGGateway = ReadXMLNode(subfile, "MFG_Gateway_Remote_Path"); ;
                        strExistMFGSerial = ReadXMLNode(subfile, "MFG_Serial_Remote_Path"); ;
                        strExistMFGRoot = ReadXMLNode(subfile, "MFG_Root_Remote_Path");

                        foreach (XmlNode node_pergrp_set in oldDoc.SelectNodes("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Paths"))
                        {
                            // The attribute indexer returns null when the attribute is absent, so
                            // every one of these names must exist on this machine's Paths element.
                            node_pergrp_set.Attributes["MFG_Subfile_Remote_Path"].Value = strExistMFGSubFile;
                            node_pergrp_set.Attributes["MFG_RIL_Remote_Path"].Value = strExistMFGRIL;
                            node_pergrp_set.Attributes["MFG_Logical_DFA_Remote_Path"].Value = strExistMFGDFA;
                            node_pergrp_set.Attributes["MFG_eControls_MOT_Remote_Path"].Value = strExistMFGEControl;
                            node_pergrp_set.Attributes["MFG_DFA_Remote_Path"].Value = strExistMFGDfa2;
                            node_pergrp_set.Attributes["MFG_Feature_Remote_Path"].Value = strExistMFGFeature;
                            node_pergrp_set.Attributes["MFG_Gateway_Remote_Path"].Value = strExistMFGGateway;
                            node_pergrp_set.Attributes["MFG_Serial_Remote_Path"].Value = strExistMFGSerial;
                            node_pergrp_set.Attributes["MFG_Root_Remote_Path"].Value = strExistMFGRoot;
                        }


                        string strBMFGSetup = null;
                        string strNewSystemOfMeasurement = null;

                        // Read from this machine's pre-restore copy, so setup state and
                        // measurement system stay local, not the archived values.
                        strBMFGSetup = ReadXMLNode(strSavetoPath, "BravoSetup_Initialized");
                        strNewSystemOfMeasurement = ReadXMLNode(strSavetoPath, "SystemOfMeasurement");

                        foreach (XmlNode node_pergrp_set in oldDoc.SelectNodes("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer"))
                        {
                            XmlAttribute attr = node_pergrp_set.Attributes["BravoSetup_Initialized"];
                            // Each attribute is overwritten only if the restored document has it;
                            // an absent attribute is not created.
                            if (attr != null && strMFGToolName != null)
                            {
                                node_pergrp_set.Attributes["BravoSetup_Initialized"].Value = strBMFGSetup;
                            }

                            XmlAttribute attrSystemOfMeasurement = node_pergrp_set.Attributes["SystemOfMeasurement"];
                            if (attrSystemOfMeasurement != null)
                            {
                                node_pergrp_set.Attributes["SystemOfMeasurement"].Value = strNewSystemOfMeasurement;
                            }
                        }
                        string strMfgPath = null;

                        //Mfg
                        strMfgPath = ReadXMLNode(strSavetoPath, "_MfgToolFileASite");
                        // Site Path attributes are taken from this machine's copy. ReadXMLNode
                        // matches the element by name and returns its Path attribute.
                        foreach (XmlNode siteNode in oldDoc.SelectNodes("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Sites/_MfgToolFileASite"))
                        {
                            siteNode.Attributes["Path"].Value = strMfgPath;
                        }

                        //Mfg
                        strMfgPath = ReadXMLNode(strSavetoPath, "Simulator");
                        foreach (XmlNode siteNode in oldDoc.SelectNodes("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Sites/Simulator"))
                        {
                            siteNode.Attributes["Path"].Value = strMfgPath;
                        }


                        //Mfg
                        strMfgPath = ReadXMLNode(strSavetoPath, "CaptureWDSPCFiles");
                        // Same rule as above for the capture site: the local path wins over the
                        // archived one.
                        foreach (XmlNode siteNode in oldDoc.SelectNodes("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/BServer/Sites/CaptureWDSPCFiles"))
                        {
                            siteNode.Attributes["Path"].Value = strMfgPath;
                        }

                        //inPower path
                        strMfgPath = ReadXMLNode(strSavetoPath, "Inpower");
                        // For this element ReadXMLNode returns the AutoSaveCaptureFilePath
                        // attribute, since it has no Path attribute.
                        foreach (XmlNode siteNode in oldDoc.SelectNodes("ETool/HKEY_LOCAL_MACHINE/Software/Torlalor/Inpower"))
                        {
                            siteNode.Attributes["AutoSaveCaptureFilePath"].Value = strMfgPath;
                        }


                        // Writes the merged document over the live settings file; the two backup
                        // copies stay beside it.
                        oldDoc.Save(strBSettingXmlPath);
                    }
                }

                #endregion
            }

            #endregion "BSETTINGS COPY FUNCTIONALITY ENDS HERE"

            #region "COPY OTHER FILES" 
            // Each top-level folder of the extraction is matched by exact name against the staging
            // names used in BTN_ZIP_Click; a folder with any other name is skipped.
            foreach (string subdir in Directory.GetDirectories(strBackupFilePath))
            {
                string strInstalledPath = null;
                string strFolderName = Path.GetFileName(subdir);
                // Looked up again for every folder. If the registry value is missing, nothing is
                // copied for any folder, but the success message is still shown.
                strInstalledPath = GetInstalltionPath("Installation Path");

                if (strInstalledPath != null)
                {
                    if (strFolderName == "Captured Files")
                    {
                        // A folder with neither subfolders nor files is skipped, which matches
                        // backup staging only non-empty sources.
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }

                        // The destination was resolved at startup from this machine's XML or
                        // fallback. It is not read from the merged XML written above.
                        if (strNode_CaptureFilePath != null)
                        {
                            DirectoryCopy(subdir, strNode_CaptureFilePath, true);
                            Status_Update("Captured Files successfully copied to " + strNode_CaptureFilePath);
                        }
                        else
                        {
                            // Reached only when no location was resolved at startup.
                            // strInstalledPath is a fresh lookup for each folder, so appending
                            // here does not affect later folders.
                            strInstalledPath = strInstalledPath + "\\Power Generation\\Shared\\Captured Files";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("Captured Files successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "Captured Files Backup")
                    {
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }

                        if (strNode_CaptureBackupFilePath != null)
                        {
                            DirectoryCopy(subdir, strNode_CaptureBackupFilePath, true);
                            Status_Update("Captured Files Backup successfully copied to " + strNode_CaptureBackupFilePath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\Power Generation\\Shared\\Captured Files Backup";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("Captured Files Backup successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "EngMonitor Files")
                    {
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }

                        if (strNode_EngMonitorFilePath != null)
                        {
                            DirectoryCopy(subdir, strNode_EngMonitorFilePath, true);
                            Status_Update("Eng Monitor files successfully copied to " + strNode_EngMonitorFilePath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\Engineering Tool\\Monitor";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("Eng Monitor files successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "InpMonitor Files")
                    {
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }

                        if (strNode_InpMonitorFilePath != null)
                        {
                            DirectoryCopy(subdir, strNode_InpMonitorFilePath, true);
                            Status_Update("Inp Monitor files successfully copied to " + strNode_InpMonitorFilePath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\InPower\\Monitor";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("Inp Monitor files successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "EngStripChart Files")
                    {
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }

                        if (strNode_EngStripChartPath != null)
                        {
                            DirectoryCopy(subdir, strNode_EngStripChartPath, true);
                            Status_Update("Eng StripChart files successfully copied to " + strNode_EngStripChartPath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\Engineering Tool\\StripChart";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("Eng StripChart files successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "InpStripChart Files")
                    {
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }

                        if (strNode_InpStripChartPath != null)
                        {
                            DirectoryCopy(subdir, strNode_InpStripChartPath, true);
                            Status_Update("Inp StripChart files successfully copied to " + strNode_InpStripChartPath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\InPower\\StripChart";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("Inp StripChart files successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "MFGGateway File")
                    {

                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }

                        if (strNode_MFGGatewayPath != null)
                        {
                            DirectoryCopy(subdir, strNode_MFGGatewayPath, true);
                            Status_Update("MFG Gateway files successfully copied to " + strNode_MFGGatewayPath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\MFG\\Gateway";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("MFG Gateway files successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "MFGSerial File")
                    {
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }


                        if (strNode_MFGSerialPath != null)
                        {
                            DirectoryCopy(subdir, strNode_MFGSerialPath, true);
                            Status_Update("MFG Serial files successfully copied to " + strNode_MFGSerialPath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\MFG\\Serial";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("MFG Serial files successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "InpReports File")
                    {
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }
                        
                        if (strNode_InPowerReportsPath != null)
                        {
                            DirectoryCopy(subdir, strNode_InPowerReportsPath, true);
                            Status_Update("InPower Report files successfully copied to " + strNode_InPowerReportsPath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\InPower\\Reports";
                            DirectoryCopy(subdir, strInstalledPath , true);
                            Status_Update("InPower Report files successfully copied to " + strInstalledPath);
                        }
                    }
                    else if (strFolderName == "EngReports File")
                    {
                        if (Directory.GetDirectories(subdir).Length.Equals(0))
                        {
                            if (Directory.GetFiles(subdir).Length.Equals(0))
                            {
                                continue;
                            }
                        }

                        
                        if (strNode_EngReportsPath != null)
                        {
                            DirectoryCopy(subdir, strNode_EngReportsPath, true);
                            Status_Update("Engineering Report files successfully copied to " + strNode_EngReportsPath);
                        }
                        else
                        {
                            strInstalledPath = strInstalledPath + "\\Engineering Tool\\Reports";
                            DirectoryCopy(subdir, strInstalledPath, true);
                            Status_Update("Engineering Report files successfully copied to " + strInstalledPath);
                        }
                    }
                }

            }
            // Reported whenever the loop finishes, whether or not any folder was recognised or
            // copied.
            Status_Update("Support files copied to respective folders. Extraction Successful.");
            #endregion

            MessageBox.Show("Support files copied to respective folders. Extraction Successful.", "Files Extraction", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        
        /// <summary>
        /// Opens the XML at the given path, sets the Path attribute of the first node matched by
        /// the XPath in strNodeSearch, and saves. Returns true after the first match, and false
        /// when nothing matches, leaving the file unchanged.
        /// </summary>
        public bool ReplaceNodeValue(string strBSettingXmlPath, string strReplaceVal, string strNodeSearch)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            XmlTextReader textReader = new XmlTextReader(strBSettingXmlPath);
            textReader.XmlResolver = null;

            xmlDocument.Load(textReader);

            foreach (XmlNode node in xmlDocument.SelectNodes(strNodeSearch))
            {
                // Only the first matched node is changed, because the loop returns on its first
                // pass.
                node.Attributes["Path"].Value = strReplaceVal;
                // The reader must be closed before Save, because it still holds the same file
                // open.
                textReader.Close();
                xmlDocument.Save(strBSettingXmlPath);
                return true;
            }
            textReader.Close();
            return false;
        }

        /// <summary>
        /// Calculate Square
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public double CalculateSquare(int number)
        {
            // 1024 gives 1,048,576, the divisor ConvertSize uses for megabytes.
            return Math.Pow(number, 2);
        }

        /// <summary>
        /// Calculate Cube
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public double CalculateCube(int number)
        {
            // 1024 gives 1,073,741,824, the divisor ConvertSize uses for gigabytes.
            return Math.Pow(number, 3);
        }


        /// <summary>
        /// Convert Files size
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private double ConvertSize(double bytes, int type)
        {
            // Converts a byte count by unit code: 1 bytes, 2 kilobytes, 3 megabytes, 4 gigabytes.
            // Any other code returns 0. Example: 5,368,709,120 with code 4 gives 5,368,709,120 /
            // 1,073,741,824 = 5.
            try
            {
                if (type == 1)
                {
                    return bytes;
                }
                else if (type == 2)
                {
                    return (bytes / 1024);
                }
                else if (type == 3)
                {
                    return (bytes / this.CalculateSquare(1024));
                }
                else if (type == 4)
                {
                    return (bytes / this.CalculateCube(1024));
                }
            }
            catch (Exception ex)
            {   
                 MessageBox.Show("Exception thrown while extracting zip file", "Zip File Extraction", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Check Drive disk space for usage 
        /// </summary>
        /// <param name="strDrive"></param>
        /// <param name="strZipFile"></param>
        /// <returns></returns>
        private bool Check_For_Drive_Space(string strDrive, string strZipFile)
        {
            // Returns true when the drive holding strDrive has more free space than four times the
            // archive's size; otherwise it shows the free space and returns false. The caller
            // passes the archive path for both arguments, so the drive is the one the archive sits
            // on.
            long FreeBytesAvailableForUser = 0;
            double avaliableFileSpace = 0;
            string fileSpace;

            // GetDirectoryRoot reduces any path on a drive to its root, e.g.
            // D:\Move\EToolsBackup.zip gives D:\, which DriveInfo accepts.
            string strDriveName = Directory.GetDirectoryRoot(strDrive);
            DriveInfo info = new DriveInfo(strDriveName);

            FreeBytesAvailableForUser = info.AvailableFreeSpace;
            fileSpace = info.AvailableFreeSpace.ToString();
            avaliableFileSpace = FreeBytesAvailableForUser;

            // The unit is picked by the number of decimal digits in the free byte count. Example:
            // 123,456,789 has 9 digits, fails the first test, passes the second, and shows
            // 123,456,789 / 1,048,576 ≈ 117.7 megabytes.
            if (fileSpace.Length >= 10)
            {
                fileSpace = strDriveName + " Drive has available free space " + ConvertSize(avaliableFileSpace, 4) + " Gegabytes in size";
            }
            else if (fileSpace.Length > 6)
            {
                fileSpace = strDriveName + " Drive has available free space " + ConvertSize(avaliableFileSpace, 3) + " Megabytes in size";
            }
            else if (fileSpace.Length > 3)
            {
                fileSpace = strDriveName + " Drive has available free space " + ConvertSize(avaliableFileSpace, 2) + " Kilobytes in size";
            }
            else
            {
                fileSpace = strDriveName + " Drive has available free space " + ConvertSize(avaliableFileSpace, 1) + " Bytes in size";
            }

            FileInfo zipFilesize = new FileInfo(strZipFile);
            // Four times the archive size is the space required, e.g. a 2,000,000-byte archive
            // needs more than 8,000,000 free bytes.
            double dLength = (zipFilesize.Length * 4d);

            if (dLength > avaliableFileSpace)
            {
                MessageBox.Show(fileSpace, "Disk Space Issue", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Update Status Message
        /// </summary>
        /// <param name="strMsg"></param>
        /// <param name="bLogOnly"></param>
        private void Status_Update(string strMsg, bool bLogOnly = false)
        {
            // Prefixes the message with the current date and time in the current culture format.
            // It appends to the status box unless bLogOnly is set, and always writes to the log
            // file.
            String strLog = DateTime.Now.ToString() + "| " + strMsg + "\r\n";
            if (!bLogOnly)
            {
                textBox_Status.AppendText(strLog);
            }
            // Update Log
            WriteLog(strLog);
        }

        /// <summary>
        /// InterFace function to append log messages .
        /// </summary>
        /// <param name="strLog"></param>
        public static void WriteLog(string strLog)
        {
            // Appends one entry to a daily log file beside the executable, creating the file on
            // the first write of the day. It is static, so it needs no form instance.
            FileStream objFilestream = null;
            DirectoryInfo logDirInfo = null;
            FileInfo logFileInfo;

            var logFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\";
            // The file name carries today's date as month-day-year, so each day gets a separate
            // file; BTN_ZIP_Click builds the same name to copy it.
            logFile = logFile + "ZIPLog-" + DateTime.Today.ToString("MM-dd-yyyy") + ".txt";
            logFileInfo = new FileInfo(logFile);
            logDirInfo = new DirectoryInfo(logFileInfo.DirectoryName);

            if (!logDirInfo.Exists)
                logDirInfo.Create();
            if (!logFileInfo.Exists)
            {
                // Create returns an open stream for the new file; an existing file is opened in
                // Append mode instead, so earlier entries are kept.
                objFilestream = logFileInfo.Create();
            }
            else
            {
                objFilestream = new FileStream(logFile, FileMode.Append);
            }
            var objStreamWriter = new StreamWriter(objFilestream);
            // Entries passed from Status_Update already end in a line break, so WriteLine leaves a
            // blank line between entries.
            objStreamWriter.WriteLine(strLog);
            // Closing the writer also closes the underlying file stream, releasing the file before
            // the next entry reopens it.
            objStreamWriter.Close();
        }

        /// <summary>
        /// Progress Bar eventhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            // Logs the start and end of extraction and sets the bar per entry; other event types
            // fall through without effect.
            if (e.EventType == Ionic.Zip.ZipProgressEventType.Extracting_BeforeExtractAll)
            {
                Status_Update("Extraction Started " + e.ArchiveName);
                return;
            }

            if (e.EventType == Ionic.Zip.ZipProgressEventType.Extracting_BeforeExtractEntry)
            {
                // The bar's range becomes the entry count, and each entry advances it to its
                // 1-based position. Example: with 40 entries, the first entry shows 1 of 40 and
                // the last shows 40 of 40.
                progressBarZip.Maximum = e.EntriesTotal;
                progressBarZip.Value = e.EntriesExtracted + 1;
            }

            if (e.EventType == Ionic.Zip.ZipProgressEventType.Extracting_AfterExtractAll)
            {
                Status_Update("Folder Extracted " + e.ArchiveName);
            }
        }

        private void zipProgress(object sender, Ionic.Zip.SaveProgressEventArgs e)
        {
            // Logs the start, moves the bar per entry and reports completion. The completion
            // message uses strBakupInPowerPath, which in backup mode still names the folder
            // holding the archive.
            if (e.EventType == Ionic.Zip.ZipProgressEventType.Saving_Started)
            {
                Status_Update("Please wait.Begin Saving: " + e.ArchiveName);
                return;
            }

            if (e.EventType == Ionic.Zip.ZipProgressEventType.Saving_BeforeWriteEntry)
            {
                progressBarZip.Maximum = e.EntriesTotal;
                // Same counting as extraction: with 40 entries the bar moves from 1 to 40, then
                // BTN_ZIP_Click resets it to 0 after Save returns.
                progressBarZip.Value = e.EntriesSaved + 1;
            }

            if (e.EventType == Ionic.Zip.ZipProgressEventType.Saving_Completed)
            {
                Status_Update("Created ZIP file: " + e.ArchiveName);
                MessageBox.Show("\"EToolsBackup.zip\" file is saved on " + "\"" + strBakupInPowerPath + "\"" + " path. Please verify and transfer it to new machine for extraction and retrieving the backup files.", "Important Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// read particular .XML file Attribute value from given node name 
        /// </summary>
        /// <param name="strBSettingXmlPath"></param>
        /// <param name="strNodeName"></param>
        /// <returns></returns>
        private string ReadXMLNode(string strBSettingXmlPath, string strNodeName)
        {
            // Scans elements in document order and returns the first match from three cases: an
            // attribute named strNodeName on a Paths element; the Path or AutoSaveCaptureFilePath
            // attribute of an element named strNodeName; an attribute named strNodeName on a
            // BServer element. Returns null when nothing matches.
            try
            {
                XmlTextReader textReader = new XmlTextReader(strBSettingXmlPath);
                // The resolver is set to null so external DTDs and entities are not fetched while
                // scanning.
                textReader.XmlResolver = null;
                while (textReader.Read())
                {
                    switch (textReader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Element:
                            // When Paths lacks the attribute, the attribute loop ends and Read
                            // continues with the next node, so later elements are still searched.
                            if (textReader.Name.Equals("Paths"))
                            {
                                while (textReader.MoveToNextAttribute())
                                {
                                    if (textReader.Name.Equals(strNodeName))
                                    {
                                        string strFirstWord = textReader.Value;
                                        textReader.Close();
                                        return strFirstWord;

                                    }
                                }
                            }
                            else if (textReader.Name.Equals(strNodeName))
                            {
                                while (textReader.MoveToNextAttribute())
                                {
                                    if ((textReader.Name.Equals("Path")) || (textReader.Name.Equals("AutoSaveCaptureFilePath")))
                                    {
                                        string strSecondWord = textReader.Value;
                                        textReader.Close();
                                        return strSecondWord;
                                    }
                                }
                            }
                            else if (textReader.Name.Equals("BServer"))
                            {
                                while (textReader.MoveToNextAttribute())
                                {
                                    if (textReader.Name.Equals(strNodeName))
                                    {
                                        string strFirstWord = textReader.Value;
                                        textReader.Close();
                                        return strFirstWord;

                                    }
                                }
                            }
                            break;
                        case System.Xml.XmlNodeType.Text:
                            break;
                        case System.Xml.XmlNodeType.EndElement:
                            break;
                    }
                }
                // Reached after the whole document is read with no match; callers treat null as
                // "use the fallback" or "leave unset".
                textReader.Close();
                return null;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                // Application.Exit only asks the message loop to end, so the method still returns
                // null and the caller carries on.
                Application.Exit();
                return null;
            }
        }

        /// <summary>
        /// To check whether  which tool installed 
        /// </summary>
        /// <param name="strToolName"></param>
        /// <returns></returns>
        private string IsToolInstalled(string strToolName)
        {
            // Returns the named value from the Config key as a string, or null when the key or
            // value is missing or reading fails (after showing the error).
            try
            {
                var localMachine = Registry.LocalMachine;
                // Under HKEY_LOCAL_MACHINE with the Wow6432Node segment, the view where 32-bit
                // applications' keys appear on 64-bit Windows.
                const string strPath = "SOFTWARE\\Wow6432Node\\Torlalor\\BServer\\Config";
                RegistryKey regKey = localMachine.OpenSubKey(strPath);
                if (regKey != null)
                {
                    object objRegValue = regKey.GetValue(strToolName);
                    if (objRegValue != null)
                    {
                        return objRegValue.ToString();
                    }
                    return null;
                }
                return null;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return null;
            }
        }

        /// <summary>
        /// GetInstalltionPath
        /// </summary>
        /// <param name="strRegEntry"></param>
        /// <returns></returns>
        private string GetInstalltionPath(string strRegEntry)
        {
            // Same lookup as IsToolInstalled but under the Paths key; the constructor and
            // ExtractDataToETools use it for the install folder.
            try
            {
                var localMachine = Registry.LocalMachine;
                const string strPath = "SOFTWARE\\Wow6432Node\\Torlalor\\BServer\\Paths";
                RegistryKey regKey = localMachine.OpenSubKey(strPath);
                if (regKey != null)
                {
                    object objRegValue = regKey.GetValue(strRegEntry);
                    if (objRegValue != null)
                    {
                        return objRegValue.ToString();
                    }
                    return null;
                }
                return null;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return null;
            }
        }

        /// <summary>
        /// GetPathFromRegistry 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetPathFromRegistry(string name)
        {
            // Walks SOFTWARE and three subkeys one level at a time. If any level is missing,
            // OpenSubKey returns null and the next call throws. The message is shown, regKey stays
            // null, and the method returns null.
            var localMachine = Registry.LocalMachine;
            RegistryKey regKey = null;
            try
            {
                regKey = localMachine.OpenSubKey("SOFTWARE");
                regKey = regKey.OpenSubKey("Torlalor");
                regKey = regKey.OpenSubKey("BServer");
                regKey = regKey.OpenSubKey("Paths");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            if (regKey != null)
            {
                // When strToolName equals one of these values, strCurrentTool is set to
                // strServiceTool; this does not affect the returned path.
                if ((strToolName.Equals("Engineering")) || (strToolName.Equals(strServiceTool)) || (strToolName.Equals("/inp")) || (strToolName.Equals("InPower ZENDELIO")) || (strToolName.Equals("InPower Lite")) || (strToolName.Equals("NA")))
                {
                    strCurrentTool = strServiceTool;
                }
            }

            if (regKey != null)
            {
                try
                {
                    // The cast returns null for a missing value; a value of a non-string type
                    // throws, and the catch shows the error and returns null.
                    return (string)regKey.GetValue(name);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// ViewHelp for Guidance Manual
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the PDF help file from the executable's folder with its associated viewer. If
            // the file is absent, nothing happens and no message is shown.
            var path = Application.StartupPath + "\\ETools Support Files Migration Help Document.pdf";
            if (File.Exists(path))
            {
                try
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\ETools Support Files Migration Help Document.pdf");
                }
                catch (Exception exception)
                {   
                    MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Clear UI Log
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Clears only the on-screen log; the log file keeps every entry.
            if (MessageBox.Show("Do you want to clear the logs", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                textBox_Status.Clear();
            }
        }


        /// <summary>
        /// Check Supporting .dll and .config file exists on utility or not.
        /// </summary>
        /// <param name="strNodeSupportPath"></param>
        private static void Check_SupportingFiles(string strNodeSupportPath)
        {
            // Called before InitializeComponent. A missing zip library or config file under the
            // install folder's SupportFilesMigration subfolder triggers the abort routine.
            string strFilepath = null;
            string strFileConfigPath = null;

            // Null concatenates as empty, so with a missing install path this becomes
            // \SupportFilesMigration\... and is resolved from the current drive's root.
            strFilepath = strFilepath + strNodeSupportPath + "\\SupportFilesMigration\\DotNetZip.dll";
            strFileConfigPath = strFileConfigPath + strNodeSupportPath + "\\SupportFilesMigration\\EToolsSupportFilesMigration.exe.config";
            
            if (!Findfile_At_UtilityLocation(strFilepath))
            {
                Exit_InPowerSupportFilesMigration(); 
            }
            // Both files are checked separately, so when both are missing and a message loop is
            // running, the abort message appears twice.
            if (!Findfile_At_UtilityLocation(strFileConfigPath))
            {
                Exit_InPowerSupportFilesMigration(); 
            }
        }

        /// <summary>
        /// Returns true only when the path names an existing file; a directory of that name does
        /// not count.
        /// </summary>
        private static bool Findfile_At_UtilityLocation(string strFileName)
        {
            FileInfo targetFileInfo = new FileInfo(strFileName);  
            if (!targetFileInfo.Exists)
            {
                return false; 
            }
            return true; 
        }

        private static void Exit_InPowerSupportFilesMigration()
        {
            // One message covers both causes, because the caller cannot tell a missing tool from
            // missing files.
            MessageBox.Show("No compatible 'Electronic Tool' detected on the machine"+ "\n" + " OR " + "\n"+ "Missing supporting files. " + "\n\n"  + "Utility shall now abort", "ETools Support Files Migration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // With a running message loop, Application.Exit returns to the caller, which keeps
            // running. With no loop, Environment.Exit(1) ends the process immediately with exit
            // code 1.
            if (Application.MessageLoop)
            {
                System.Windows.Forms.Application.Exit();
            }
            else
            {
                System.Environment.Exit(1);
            }
        }
        #endregion

    }
}
