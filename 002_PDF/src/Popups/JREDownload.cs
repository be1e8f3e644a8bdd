/*
 * Runs a one-time setup window that downloads and unpacks a Java runtime and then a converter JAR,
 * then relaunches the application. The Load event starts the chain: missing app.config keys get
 * defaults, and if jreDownloaded is still "0" or empty the runtime zip is downloaded. Each
 * download's completion handler extracts its zip and checks the size of the result against
 * GlobalSettings. The runtime check leads to the JAR download; the JAR check writes
 * jreDownloaded=1. After that the form closes, deletes temporary files and folders, and starts
 * PDFWin.exe again. sourceFilePath and targetJREFolderPath are reset before each download so the
 * matching extract step reads the right zip.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Diagnostics;
using System.Security.Principal;
using System.IO;
using PDF.Properties;
using System.IO.Compression;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.AccessControl;
using System.Configuration;
using System.Linq;
using Core;

namespace PDF.Popups
{
    /// <summary>
    /// Borderless, fixed-size form that shows download progress. Its work is driven by Load and
    /// WebClient events, not by the caller.
    /// </summary>
    public class JREDownload : Form
    {
        /// <summary>
        /// sourceFilePath is the downloaded zip that the next extract step opens; each download
        /// method overwrites it with a fresh GUID-named path.
        /// </summary>
        public string sourceFilePath { get; set; }
        public string targetJREFolderPath { get; set; }
        /// <summary>
        /// The counters make each extraction run once, even if a completion event fires more than
        /// once.
        /// </summary>
        public int jreInvokeCounter { get; set; }
        public int jarInvokeCounter { get; set; }
        private Process proc;

        /// <summary>
        /// The two script paths are deleted in cleanUp and are not otherwise read here.
        /// </summary>
        public string fileScriptPath { get; set; }
        public string folderScriptPath { get; set; }

        private System.ComponentModel.IContainer components;
        private PictureBox pbMessageIcon;
        private LinkLabel lblMessage;
        private LinkLabel lblTitle;
        private ProgressBar progressBar;
        private Button btnOk;
        private Panel panelContainer;

        /// <summary>
        /// The collection reads font bytes straight from fontMemory, so that unmanaged block must
        /// live as long as the collection; Dispose frees both.
        /// </summary>
        private PrivateFontCollection pfc = new PrivateFontCollection();
        private IntPtr fontMemory;
        public JREDownload()
        {
            InitializeComponent();
            lblMessage.LinkBehavior = LinkBehavior.NeverUnderline;
            lblTitle.LinkBehavior = LinkBehavior.NeverUnderline;
            pbMessageIcon.Image = SystemIcons.Exclamation.ToBitmap();

            lblMessage.Text = "";
            lblTitle.Text = "PDFWin";

            // This image and these texts replace the ones set just above, so the form opens
            // showing the setup message. The OK button stays hidden because the form closes itself
            // when setup ends.
            pbMessageIcon.Image = Resources.downloading;
            lblMessage.Text = "We are setting things up for you. This is a one time activity. Please do not close the app and keep the internet connection up and running.";
            lblTitle.Text = "Getting Started.";
            btnOk.Visible = false;

            // Init Custom Font
            InitCustomLabelFont();
        }
        /// <summary>
        /// Loads the embedded font into the private collection and applies it to the labels and the
        /// button. It keeps each control's designer size, for example 12 for the message and 18 for
        /// the title, and adds Bold to the title and button.
        /// </summary>
        private void InitCustomLabelFont()
        {
            // Init Custom Font
            int fontLength = Resources.Proxima_Nova_Font.Length;
            byte[] fontdata = Resources.Proxima_Nova_Font;
            // allocate memory to put the font
            fontMemory = Marshal.AllocCoTaskMem(fontLength);
            // Copy the font to the unmanaged memory.
            Marshal.Copy(fontdata, 0, fontMemory, fontLength);
            
            // Families[0] assumes the embedded data holds at least one family; AddMemoryFont takes
            // the unmanaged pointer, not the managed array.
            pfc.AddMemoryFont(fontMemory, fontLength);
            lblMessage.Font = new Font(pfc.Families[0], lblMessage.Font.Size);
            lblTitle.Font = new Font(pfc.Families[0], lblTitle.Font.Size, FontStyle.Bold);
            btnOk.Font = new Font(pfc.Families[0], btnOk.Font.Size, FontStyle.Bold);
        }

        /// <summary>
        /// Called once the runtime download completes. It unpacks the zip and accepts the result
        /// only if the total byte size of the folder equals the expected value; only then does it
        /// start the JAR download.
        /// </summary>
        private void extractAndSetupJRE()
        {
            string zipPath = this.sourceFilePath;
            // targetJREFolderPath was set to LocalAppData\PDFWin by downloadJRE, so the runtime
            // ends up in PDFWin\jre-1.8.
            string extractPath = this.targetJREFolderPath + "\\jre-1.8";
            try
            {
                System.IO.Compression.ZipFile.ExtractToDirectory(
                            zipPath,
                            extractPath);
            }
            catch (Exception ex)
            {
                // Extraction errors are only logged. If the zip fails because files from an
                // earlier run already exist, the size check below can still pass on that earlier
                // complete folder.
                Console.WriteLine(ex.Message);
            }
            // A missing folder counts as 0 bytes; DirSize sums every file under extractPath
            // recursively.
            var size = Directory.Exists(extractPath) ? DirSize(new DirectoryInfo(extractPath)) : 0;

            // If extracted seccessfully
            if (size == GlobalSettings.JRE1_8Size)
            {
                // Now call the JAR download

                downloadJAR();
            }
            else
            {
                // Show error
                CustomMessageBox.Show(
                        "Coundn't set up your app. please try again with stable internet connection",
                        "Error",
                        MessageBoxIcon.Error,
                        this);
                // Application.Exit only asks the message loops to close, so this method returns
                // normally after it.
                Application.Exit();
            }
        }
        /// <summary>
        /// Called once the JAR download completes. It unpacks the JAR zip into LocalAppData\PDFWin
        /// and, if the JAR file there has the expected byte length, records jreDownloaded=1 so
        /// later launches skip setup.
        /// </summary>
        private void extractAndSetupJAR()
        {
            string zipPath = this.sourceFilePath;
            // The JAR is extracted next to jre-1.8 in the app data folder, not into
            // targetJREFolderPath, which downloadJAR set to the program folder.
            string extractPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PDFWin");
            try
            {
                bool fileExists = Util.FileExists(zipPath);
                if (!fileExists)
                {
                    // Show error
                    CustomMessageBox.Show(
                                "Coundn't set up your app. Please try again later with stable internet connection or reinstall the application.",
                                "Error",
                                MessageBoxIcon.Error,
                                this);
                    // Environment.Exit ends the process at once, so the caller's closing and
                    // relaunch steps never run after a failed setup.
                    Application.Exit();
                    Environment.Exit(0);
                    return;

                }
                System.IO.Compression.ZipFile.ExtractToDirectory(
                            zipPath,
                            extractPath);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            // Success is judged by this one file name; other files in the zip are not checked.
            string jarFilePath = "docs-to-pdf-converter-1.8.jar";
            if (!Util.FileExists(extractPath+ "\\"+jarFilePath))
            {
                // Show error
                CustomMessageBox.Show(
                        "Coundn't set up your app. Please try again later with stable internet connection or reinstall the application.",
                        "Error",
                        MessageBoxIcon.Error,
                        this);
                Application.Exit();
                Environment.Exit(0);
                return;
            }
            // The exact byte length must match GlobalSettings.JARSize. A partly downloaded or
            // altered JAR fails even if it extracted.
            var sizeOfJar = new FileInfo(extractPath + "\\" + jarFilePath).Length;
            // If extracted seccessfully
            if (sizeOfJar == GlobalSettings.JARSize)
            {
                // Only this success path sets the flag to "1". downloadJRE treats any value other
                // than "0" or empty as setup already done.
                AddAppSetting("jreDownloaded", "1");
            }
            else
            {
                // Show error
                CustomMessageBox.Show(
                        "Coundn't set up your app. please try again with stable internet connection",
                        "Error",
                        MessageBoxIcon.Error,
                        this);
                Application.Exit();
                Environment.Exit(0);
                return;
            }
        }
        /// <summary>
        /// Opens the app.config under LocalAppData\PDFWin as a mapped exe configuration. Every call
        /// reads the file again, so it sees values written by AddAppSetting.
        /// </summary>
        private System.Configuration.AppSettingsSection getAppSettings()
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PDFWin", "app.config");
            ExeConfigurationFileMap configFile = new ExeConfigurationFileMap { ExeConfigFilename = path };
            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            return configuration.AppSettings;
        }
        /// <summary>
        /// Second download step, started by extractAndSetupJRE after the runtime passes its size
        /// check. It returns true once the async download has started, not when it ends; the result
        /// arrives in WebClientDownloadJarCompleted.
        /// </summary>
        private bool downloadJAR()
        {
            try
            {
                var appSettings = getAppSettings();
                using (var client = new WebClient())
                {
                    // The base directory of the running program becomes targetJREFolderPath here.
                    // The JAR extraction step does not use it.
                    string folderPath = AppDomain.CurrentDomain.BaseDirectory;
                    var downloadFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PDFWin", LocalAppFolders.TempDownload.ToString());
                    var zipFileName = Guid.NewGuid().ToString();
                    zipFileName = zipFileName + ".zip";
                    var filePath = downloadFolderPath + "\\" + zipFileName;
                    // Overwriting sourceFilePath points extractAndSetupJAR at this new zip instead
                    // of the runtime zip.
                    sourceFilePath = filePath;
                    targetJREFolderPath = folderPath;
                    var uri = new Uri(App.PDF_JAR_URL);

                    client.DownloadProgressChanged += WebClientDownloadJarProgressChanged;
                    client.DownloadFileCompleted += WebClientDownloadJarCompleted;
                    // The TempDownload folder already exists because downloadJRE created it
                    // earlier in the same run.
                    client.DownloadFileAsync(uri, downloadFolderPath + "\\" + zipFileName);
                }
                return true;
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes default values only for keys that are missing, so existing user values such as a
        /// custom output folder are kept. Each write goes through AddAppSetting, which saves the
        /// file, so the passed-in section object does not see the new keys.
        /// </summary>
        private void setupAppSetting(System.Configuration.AppSettingsSection appSettings)
        {
            
            if (!appSettings.Settings.AllKeys.Contains("ConvertedDirectoryPath"))
            {
                AddAppSetting("ConvertedDirectoryPath", "C:\\ConvertedPDFFiles");
            }
            if (!appSettings.Settings.AllKeys.Contains("lastConversionComplete"))
            {
                AddAppSetting("lastConversionComplete", "1");
            }
            if (!appSettings.Settings.AllKeys.Contains("lastToConvertFilePaths"))
            {
                AddAppSetting("lastToConvertFilePaths", "");
            }
            if (!appSettings.Settings.AllKeys.Contains("lastConvertedFilePaths"))
            {
                AddAppSetting("lastConvertedFilePaths", "");
            }
            if (!appSettings.Settings.AllKeys.Contains("jreDownloaded"))
            {
                AddAppSetting("jreDownloaded", "0");
            }
            if (!appSettings.Settings.AllKeys.Contains("allowAnotherInstance"))
            {
                AddAppSetting("allowAnotherInstance", "0");
            }
        }
        /// <summary>
        /// First download step, called from Load. It reads the settings again so it sees the
        /// defaults setupAppSetting just saved, which guarantees jreDownloaded exists. It then
        /// either starts the runtime download or closes the form when setup is already done.
        /// </summary>
        private bool downloadJRE()
        {
            try
            {
                var appSettings = getAppSettings();
                // "0" is the default from setupAppSetting; an empty value is treated the same way.
                if (appSettings.Settings["jreDownloaded"].Value=="0" || appSettings.Settings["jreDownloaded"].Value == "")
                {
                    
                    using (var client = new WebClient())
                    {
                        // The app root is created first, because the download folder below is a
                        // subfolder of it.
                        var appRootFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PDFWin");
                        if (!Directory.Exists(appRootFolder))
                        {
                            Directory.CreateDirectory(appRootFolder);
                        }
                        var downloadFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PDFWin", LocalAppFolders.TempDownload.ToString());

                        var zipFileName = Guid.NewGuid().ToString();
                        zipFileName = zipFileName + ".zip";
                        var filePath = downloadFolderPath + "\\" + zipFileName;
                        // The zip path and the LocalAppData\PDFWin target are stored for
                        // extractAndSetupJRE, which runs from the completion handler without
                        // arguments.
                        sourceFilePath = filePath;
                        targetJREFolderPath = appRootFolder;
                        if (!Directory.Exists(downloadFolderPath))
                        {
                            Directory.CreateDirectory(downloadFolderPath);
                        }
                        // Windows ACLs exist only on Windows; elsewhere the folder keeps its own permissions.
                        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                        {
                            DirectoryInfo dInfo = new DirectoryInfo(downloadFolderPath);
                            DirectorySecurity dSecurity = dInfo.GetAccessControl();
                            // Grants the current user full control on the download folder.
                            // ObjectInherit and ContainerInherit carry the rule to files and
                            // subfolders; NoPropagateInherit limits that to direct children.
                            dSecurity.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User, 
                                FileSystemRights.FullControl, 
                                InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, 
                                PropagationFlags.NoPropagateInherit, 
                                AccessControlType.Allow));
                            dInfo.SetAccessControl(dSecurity);
                        }
                        var uri = new Uri(App.PDF_JRE_URL);

                        client.DownloadProgressChanged += WebClientDownloadProgressChanged;
                        client.DownloadFileCompleted += WebClientDownloadCompleted;
                        client.DownloadFileAsync(uri, downloadFolderPath + "\\" + zipFileName);
                    }
                }
                else
                {
                    // With setup already done, the form closes right after Load, before the user
                    // can act.
                    this.Hide();
                    Close();
                }
                return true;
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Maps runtime download progress onto the first half of the bar. For example, 37% gives
        /// 37/2 = 18 and 100% gives 50. A report of 0 shows 2 so the bar is not empty.
        /// </summary>
        private void WebClientDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            Console.WriteLine("Download status: {0}%.", e.ProgressPercentage);
            // Invoke needs a window handle, so progress that arrives before the handle exists is
            // only logged.
            if (this.IsHandleCreated)
            {
                this.Invoke(new Action(() =>
                {
                    if (e.ProgressPercentage == 0)
                    {
                        progressBar.Value = 2;
                    }
                    else
                    {
                        progressBar.Value = (e.ProgressPercentage / 2);
                    }
                }));
            }
        }
        /// <summary>
        /// Starts the runtime extraction after the download ends. It does not check e.Error or
        /// e.Cancelled; a failed download is caught by the size check instead.
        /// </summary>
        private void WebClientDownloadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            Console.WriteLine("Download finished!");
            if (jreInvokeCounter == 0)
            {
                // Now install JRE if downloaded so JAR installaion can happen without any error
                jreInvokeCounter++;
                extractAndSetupJRE();
            }
        }
        /// <summary>
        /// Maps JAR download progress onto the second half of the bar. For example, 0% shows 52,
        /// 40% gives 50+20 = 70 and 100% gives 100.
        /// </summary>
        private void WebClientDownloadJarProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            Console.WriteLine("Download status: {0}%.", e.ProgressPercentage);
            if (this.IsHandleCreated)
            {
                this.Invoke(new Action(() =>
                {
                    if (e.ProgressPercentage == 0)
                    {
                        progressBar.Value = 50+2;
                    } else
                    {
                        progressBar.Value = 50 +(e.ProgressPercentage / 2);
                    }
                }));
            }
        }

        /// <summary>
        /// Deletes the two script files and both the TempDownload and TempInstall folders under
        /// LocalAppData\PDFWin. This removes the downloaded zips after extraction.
        /// </summary>
        private void cleanUp()
        {
            Util.DeleteFile(this.fileScriptPath);
            Util.DeleteFile(this.folderScriptPath);
            var appRootFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var jreInstallAppFolder = Path.Combine(appRootFolder, "PDFWin", Core.LocalAppFolders.TempDownload.ToString());
            var downloadFolderPath = Path.Combine(appRootFolder, "PDFWin", Core.LocalAppFolders.TempInstall.ToString());
            Util.DeleteFolder(jreInstallAppFolder);
            Util.DeleteFolder(downloadFolderPath);
        }
        /// <summary>
        /// Final step. It extracts the JAR, then closes this form, cleans up, starts a new instance
        /// and exits this one. If extraction fails, extractAndSetupJAR ends the process first.
        /// </summary>
        private void WebClientDownloadJarCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            Console.WriteLine("Download finished!");
            if (jarInvokeCounter == 0)
            {
                jarInvokeCounter++;
                // Now install JAR after downloading it so we can go ahead with progress window
                extractAndSetupJAR();
                // The closing steps run through Invoke on the form's UI thread, because they hide
                // and close the form.
                this.Invoke(new Action(() =>
                {
                    this.Hide();
                    Close();
                    // remove task file and then launch again (non admin)
                    cleanUp();
                    // The new instance is started before this one calls Application.Exit, so the
                    // two briefly overlap.
                    startInstanceAsNonAdmin();
                    Application.Exit();
                }));
            }
        }
        /// <summary>
        /// Starts PDFWin.exe from the folder of the running assembly by passing its quoted path to
        /// explorer.exe instead of running it directly.
        /// </summary>
        private void startInstanceAsNonAdmin()
        {
            // Sets the working directory to the program folder so relative paths in the new
            // process resolve the same way.
            Directory.SetCurrentDirectory(
                            Path.GetDirectoryName(
                                System.Reflection.Assembly.GetExecutingAssembly().Location));

            string fileName = Path.Combine(Path.GetDirectoryName(
                                System.Reflection.Assembly.GetExecutingAssembly().Location), "PDFWin.exe");
            // Quotes keep a path with spaces as one argument, for example "C:\Program
            // Files\PDFWin\PDFWin.exe".
            fileName = "\"" + fileName + "\"";

            var appRootFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PDFWin");
            if (!Directory.Exists(appRootFolder))
            {
                Directory.CreateDirectory(appRootFolder);
            }
            // firstLaunch.bat holds only the quoted exe path and is deleted right after the
            // process starts.
            string batchFileName = appRootFolder + "\\firstLaunch.bat";
            File.WriteAllText(batchFileName, fileName);

            // With UseShellExecute false, the process is created directly and the Verb value is
            // not applied.
            proc = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "explorer.exe",
                    Arguments = fileName,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                }
            };

            proc.Start();
            Util.DeleteFile(batchFileName);
        }
        /// <summary>
        /// Recursively adds the length of every file in d and its subfolders. For example, a
        /// 100-byte file plus a subfolder holding a 50-byte file gives 150, and an empty folder
        /// gives 0.
        /// </summary>
        public static long DirSize(DirectoryInfo d)
        {
            long size = 0;
            // Add file sizes.
            FileInfo[] fis = d.GetFiles();
            foreach (FileInfo fi in fis)
            {
                size += fi.Length;
            }
            // Add subdirectory sizes.
            DirectoryInfo[] dis = d.GetDirectories();
            foreach (DirectoryInfo di in dis)
            {
                size += DirSize(di);
            }
            return size;
        }
        /// <summary>
        /// Adds the key or updates its value in the mapped app.config, then saves at once. Each
        /// call opens its own Configuration, so writes are never batched.
        /// </summary>
        private void AddAppSetting(string key, string value)
        {
            var path = Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.LocalApplicationData),
                        "PDFWin", "app.config");
            ExeConfigurationFileMap configFile = new ExeConfigurationFileMap { ExeConfigFilename = path };
            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(configFile, ConfigurationUserLevel.None);
            var appSettings= configuration.AppSettings;
            if (appSettings.Settings[key] == null)
            {
                appSettings.Settings.Add(key, value);
            }
            else
            {
                appSettings.Settings[key].Value = value;
            }
            // ConfigurationSaveMode.Modified writes only settings that changed.
            configuration.Save(ConfigurationSaveMode.Modified);
            // Refreshing the section makes the next ConfigurationManager read load the saved value
            // instead of a cached copy.
            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Hide();
            Close();
        }
        /// <summary>
        /// Entry point of the setup chain: it writes default settings, then starts the runtime
        /// download or closes the form.
        /// </summary>
        private void JREDownload_Load(object sender, EventArgs e)
        {
            var appSettings = this.getAppSettings();
            this.setupAppSetting(appSettings);
            downloadJRE();
        }
        /// <summary>
        /// Creates LocalAppData\PDFWin if needed and grants the current user inherited full control
        /// on it, the same rule downloadJRE applies to its download folder. Any failure is shown in
        /// a message box rather than thrown.
        /// </summary>
        private void GivePermissions()
        {
            try
            {
                string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PDFWin");

                // Create the folder if it does not exist
                DirectoryInfo folderInfo = new DirectoryInfo(folderPath);
                if (!folderInfo.Exists)
                {
                    folderInfo.Create();
                    Console.WriteLine("Directory created: " + folderPath);
                }

                // Set access control for the folder
                DirectoryInfo dInfo = new DirectoryInfo(folderPath);
                DirectorySecurity dSecurity = dInfo.GetAccessControl();
                dSecurity.AddAccessRule(new FileSystemAccessRule(WindowsIdentity.GetCurrent().User, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dInfo.SetAccessControl(dSecurity);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Runs the designer cleanup and the base dispose first, then releases the font collection
        /// before freeing the unmanaged font bytes it pointed to.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing)
            {
                // The font memory must stay until the collection is gone
                pfc.Dispose();
                // Resetting the pointer to zero after freeing leaves no stale address in the
                // field.
                Marshal.FreeCoTaskMem(fontMemory);
                fontMemory = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Designer layout: equal minimum and maximum sizes fix the window at 402×280, centred and
        /// without a border. The Calibri fonts set here are replaced by InitCustomLabelFont, and
        /// the Load handler wired here starts the setup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JREDownload));
            this.lblMessage = new LinkLabel();
            this.lblTitle = new LinkLabel();
            this.progressBar = new ProgressBar();
            this.btnOk = new Button();
            this.pbMessageIcon = new PictureBox();
            this.panelContainer = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessageIcon)).BeginInit();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.ActiveLinkColor = Color.Black;
            this.lblMessage.Anchor = AnchorStyles.None;
            this.lblMessage.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = Color.Black;
            this.lblMessage.LinkColor = Color.Black;
            this.lblMessage.Location = new Point(67, 123);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(280, 80);
            this.lblMessage.TabIndex = 7;
            this.lblMessage.TabStop = true;
            this.lblMessage.Text = "Message";
            this.lblMessage.TextAlign = ContentAlignment.TopCenter;
            this.lblMessage.VisitedLinkColor = Color.Black;
            // 
            // lblTitle
            // 
            this.lblTitle.ActiveLinkColor = Color.Black;
            this.lblTitle.Anchor = AnchorStyles.None;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Calibri", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.LinkColor = Color.Black;
            this.lblTitle.Location = new Point(12, 80);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(378, 38);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.TabStop = true;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.VisitedLinkColor = Color.Black;
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(47, 206);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(301, 10);
            this.progressBar.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.None;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.FlatAppearance.BorderColor = Color.White;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Font = new Font("Calibri", 12F, FontStyle.Bold);
            this.btnOk.ForeColor = Color.Black;
            this.btnOk.Location = new Point(146, 225);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(110, 31);
            this.btnOk.TabIndex = 12;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "OK";
            this.btnOk.TextAlign = ContentAlignment.BottomCenter;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // pbMessageIcon
            // 
            this.pbMessageIcon.Location = new Point(171, 25);
            this.pbMessageIcon.Name = "pbMessageIcon";
            this.pbMessageIcon.Size = new Size(61, 49);
            this.pbMessageIcon.TabIndex = 0;
            this.pbMessageIcon.TabStop = false;
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = Color.White;
            this.panelContainer.Controls.Add(this.pbMessageIcon);
            this.panelContainer.Controls.Add(this.lblMessage);
            this.panelContainer.Controls.Add(this.lblTitle);
            this.panelContainer.Controls.Add(this.progressBar);
            this.panelContainer.Controls.Add(this.btnOk);
            this.panelContainer.Dock = DockStyle.Fill;
            this.panelContainer.Location = new Point(0, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new Size(402, 280);
            this.panelContainer.TabIndex = 13;
            // 
            // JREDownload
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(81, 81, 118);
            this.ClientSize = new Size(402, 280);
            this.Controls.Add(this.panelContainer);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(402, 280);
            this.MinimumSize = new Size(402, 280);
            this.Name = "JREDownload";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CustomMessageBox";
            this.Load += new EventHandler(this.JREDownload_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbMessageIcon)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
