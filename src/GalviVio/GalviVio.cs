/*
 * Drives a Windows Forms tool that installs, updates or migrates a set of application folders
 * under one target folder, pulling files over FTP and copying old report files across. The Start
 * click validates the target, saves it to app settings, fills the source-folder map and creates
 * the target subfolders, then hands off to a BackgroundWorker whose DoWork runs either the plain
 * or the SQL sequence, chosen by checkBox2. Both sequences fetch the versioned packages first;
 * unless updateMode is set they then download folder trees, unzip, run the setup programs and
 * rewrite text files. getint must run before each sequence because it resets the shared lists,
 * flags and folder map and builds every local path from txtDrive. Worker-thread status reaches
 * label9 and progressBar2 only through Invoke-based helpers, and RunWorkerCompleted re-enables
 * Start and shows success only when the completed flag was set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using System.Net.NetworkInformation;
using ZLibNet;
using System.Configuration;
namespace GalviVio
{
    public partial class GalviVio : Form
    {
        /// <summary>
        /// First credential set, passed to the FTP client in Getfiles and copysqlinicofile; all six
        /// credential fields are copied from ServerFtp_Credentials in getint.
        /// </summary>
        string host;
        string User;
        string pwd;
        /// <summary>
        /// Second credential set, used only by Getfiles1 to fetch the versioned packages held in
        /// ftpls1 and ftpls4.
        /// </summary>
        string host1;
        string User1;
        string pwd1;

        /// <summary>
        /// Only builds the controls; credentials, lists and flags stay unset until getint runs on a
        /// Start click.
        /// </summary>
        public GalviVio()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Maps a slot key to a source folder found on disk: "0" is the main old folder (after any
        /// rename), "1" to "6" the per-product folders of the other layout, "7" to "9" the extra
        /// folders in groupBox5. getint rebuilds it empty on each Start, so Add never meets a
        /// duplicate key within one run.
        /// </summary>
        Dictionary<string, string> folders;
        List<string> files;
        List<string> ls;
        /// <summary>
        /// Each list pairs a remote path (filesftp.file, given a leading slash) with a local path
        /// (file1) built from txtDrive when getint runs; ftpls1 and ftpls4 hold single packages for
        /// Getfiles1, the rest hold folders for Getfiles.
        /// </summary>
        List<filesftp> ftpls;
        List<filesftp> ftpls1;
        List<filesftp> ftpls2;
        List<filesftp> ftpls3;
        List<filesftp> ftpls4;
        List<filesftp> ftpls5;
        List<filesftp> ftpls6;
        List<filesftp> ftpls7;
        /// <summary>
        /// Encoded sources for the lists above: comma-separated entries hold remote~local pairs,
        /// while ftpfolders1 and ftpfolders4 are plain file names separated by ~.
        /// </summary>
        string ftpfolders;
        string ftpfolders1;
        string ftpfolders2;
	    string ftpfolders3;
        string ftpfolders4;
        string ftpfolders5;
        string ftpfolders6;
        string ftpfolders7;
        /// <summary>
        /// newinstalation is set when the old source folder is missing; updateMode makes both
        /// sequences stop after the package fetch; completed is set only when a sequence reaches
        /// its end and gates the success prompt.
        /// </summary>
        bool newinstalation;
        bool updateMode;
        bool completed;
        /// <summary>
        /// Delegates used with Invoke so the worker thread can update label9 and progressBar2 on
        /// the UI thread.
        /// </summary>
        delegate void refreshlstbox(string filename);
        delegate void setProgressbar(int prog);
       
        /// <summary>
        /// Resets run state and turns the encoded strings into filesftp lists. Local paths are
        /// concatenated with txtDrive.Text at this moment, so it must run after the target is
        /// chosen; btnStart_Click calls it before checking the drive, and with an empty box the
        /// lists get root-relative paths, but Start returns before they are used.
        /// </summary>
        void getint()
        {
            host1 = ServerFtp_Credentials .host1;
            User1 = ServerFtp_Credentials .User1;
            pwd1 =ServerFtp_Credentials.pwd1;
            host = ServerFtp_Credentials .host;
            User =ServerFtp_Credentials.User;
            pwd =ServerFtp_Credentials.pwd;
            // Clears the flags so a second Start in the same session does not inherit the previous
            // run's result.
            newinstalation = false;
            completed = false;
            folders = new Dictionary<string, string>();
            ls = new List<string>();
            files = new List<string>();
            ftpls = new List<filesftp>();
            ftpls1 = new List<filesftp>();
            ftpls2 = new List<filesftp>();
            ftpls3 = new List<filesftp>();
            ftpls4 = new List<filesftp>();
            ftpls5 = new List<filesftp>();
            ftpls6 = new List<filesftp>();
            ftpls7 = new List<filesftp>();
            ftpfolders ="capex10~capital,commex10~commex,fxfutures~currency,dgcx~dgcx,mf10~mf10,spot10~spot,dpora10~nsdl,capfran~capfran,cdsl10~cdsl,ekra~ekra";
            ftpfolders1 ="deploy71.zip~dllsetup71.exe~licclient71.zip~utilcap71.zip~capex71.zip~commex71.zip~fxfuture71.zip~dgcx71.zip~cdsl71.zip~dpora71.zip~global-ekra71.zip~capfran71.zip~mf71.zip";
            ftpfolders2 ="PRINTBATFILES/capital~capital,PRINTBATFILES/commex~commex,PRINTBATFILES/currency~currency,PRINTBATFILES/dgcx~dgcx,PRINTBATFILES/mf10~mf10,PRINTBATFILES/spot~spot,PRINTBATFILES/nsdl~nsdl,PRINTBATFILES/cdsl~cdsl,PRINTBATFILES/ekra~ekra,PRINTBATFILES/capfran~capfran,PRINTBATFILES";
	         // Local halves here contain a backslash, so SQLPRODUCTS/SQL850/nse2425 lands in the
	         // target's SQL850\nse2425, which btnStart_Click creates in the SQL branch.
	         ftpfolders3 = "SQLPRODUCTS/SQL850~SQL850,SQLPRODUCTS/BACKUP~BACKUP,SQLPRODUCTS/SQL850/nse2425~SQL850\\nse2425,SQLPRODUCTS/SQL850/comsql~SQL850\\comsql,SQLPRODUCTS";
            ftpfolders4 = "deploy71.zip~dllsetup71.exe~licclient71.zip~capexsql71.zip~comsql71.zip";
            ftpfolders5 = "capexsql~capexsql,comsql~comsql";
            ftpfolders6 = "SQLPRODUCTS/capexsql~capexsql,SQLPRODUCTS/comsql~comsql";
            // KRAFILES~ splits into the name and an empty string; the loop below ignores the
            // second half and always maps the folder to the target root.
            ftpfolders7 = "KRAFILES~";
            // Each package maps to the same name in the target root, e.g. dgcx71.zip becomes
            // remote "/dgcx71.zip" and local target\dgcx71.zip.
            foreach (string f in ftpfolders1.Split('~'))
                ftpls1.Add(new filesftp("/" + f, txtDrive.Text + "\\" + f));
            foreach (string f in ftpfolders.Split(','))
            {
                // Example: with txtDrive "D:\App", the pair capex10~capital yields remote
                // "/capex10" and local "D:\App\capital".
                string[] f1 = f.Split('~');
                // An entry without ~, such as the trailing PRINTBATFILES in ftpfolders2 or
                // SQLPRODUCTS in ftpfolders3, downloads straight into the target root.
                if (f1.Length > 1)
                    ftpls.Add(new filesftp("/" + f1[0], txtDrive.Text + "\\" + f1[1]));
                else
                    ftpls.Add(new filesftp("/" + f1[0], txtDrive.Text));
            }
            foreach (string f in ftpfolders2.Split(','))
            {
                string[] f1 = f.Split('~');
                if (f1.Length > 1)
                    ftpls2.Add(new filesftp("/" + f1[0], txtDrive.Text + "\\" + f1[1]));
                else
                    ftpls2.Add(new filesftp("/" + f1[0], txtDrive.Text));
            }
            foreach (string f in ftpfolders3.Split(','))
            {
                string[] f1 = f.Split('~');
                if (f1.Length > 1)
                    ftpls3.Add(new filesftp("/" + f1[0], txtDrive.Text + "\\" + f1[1]));
                else
                    ftpls3.Add(new filesftp("/" + f1[0], txtDrive.Text));
            }
            foreach (string f in ftpfolders4.Split('~'))
                ftpls4.Add(new filesftp("/" + f, txtDrive.Text + "\\" + f));
            foreach (string f in ftpfolders5.Split(','))
            {
                string[] f1 = f.Split('~');
                if (f1.Length > 1)
                    ftpls5.Add(new filesftp("/" + f1[0], txtDrive.Text + "\\" + f1[1]));
                else
                    ftpls5.Add(new filesftp("/" + f1[0], txtDrive.Text));
            }
            foreach (string f in ftpfolders6.Split(','))
            {
                string[] f1 = f.Split('~');
                if (f1.Length > 1)
                    ftpls6.Add(new filesftp("/" + f1[0], txtDrive.Text + "\\" + f1[1]));
                else
                    ftpls6.Add(new filesftp("/" + f1[0], txtDrive.Text));
            }
            foreach (string f in ftpfolders7.Split(','))
            {
                string[] f1 = f.Split('~');
                    ftpls7.Add(new filesftp("/" + f1[0], txtDrive.Text));
            }
        }
        /// <summary>
        /// Switches to the single-old-folder layout: clears the per-product boxes, hides groupBox2,
        /// shows groupBox3 and moves groupBox5 into groupBox2's position so the extra folders sit
        /// where the hidden group was.
        /// </summary>
        private void rbshilpi_CheckedChanged(object sender, EventArgs e)
        {
            if (rbshilpi.Checked == true)
            {
                txtCapex.Text = string.Empty;
                txtCommex.Text = string.Empty;
                txtCurrency.Text = string.Empty;
                txtDgcx.Text = string.Empty;
                txtMf.Text = string.Empty;
                txtSpot.Text = string.Empty;
                groupBox2.Visible = false;
                groupBox3.Visible = true;
                groupBox5.Location = groupBox2.Location;
                groupBox5.Visible = true;
            }
        }
        /// <summary>
        /// Switches to per-product folders; clearing txtZendetia makes Directory.Exists fail for
        /// it, so the SQL branch of btnStart_Click then treats the main old folder as absent.
        /// </summary>
        private void rbnonshilpi_CheckedChanged(object sender, EventArgs e)
        {
            if (rbnonshilpi.Checked == true)
            {
                txtZendetia.Text = string.Empty;
                groupBox2.Visible = true;
                groupBox3.Visible = false;
                groupBox5.Visible = false;
            }
        }

        /// <summary>
        /// Each browse button fills its box with the chosen path and clears it on cancel, so
        /// cancelling also drops an earlier choice.
        /// </summary>
        private void btZendetia_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                
                txtZendetia.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtZendetia.Text = string.Empty;
            }
        }

        /// <summary>
        /// Capex source, read by the other-layout branch of btnStart_Click as key "1" and directly
        /// by CopyoldQrp for the capital subfolder.
        /// </summary>
        private void btcapex_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtCapex.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtCapex.Text = string.Empty;
            }
        }

        private void btcommex_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtCommex.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtCommex.Text = string.Empty;
            }
        }

        private void btCurrency_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtCurrency.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtCurrency.Text = string.Empty;
            }
        }

        private void btspot_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtSpot.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtSpot.Text = string.Empty;
            }
        }

        private void btMf_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtMf.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtMf.Text = string.Empty;
            }
        }

        private void btDgcx_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtDgcx.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtDgcx.Text = string.Empty;
            }
        }

        /// <summary>
        /// Prepares a run on the UI thread and starts the worker. Order matters: getint resets
        /// state, the drive is checked, the target is saved for Update mode to reload, the folders
        /// map is filled from boxes that point at existing directories, and target subfolders are
        /// created before RunWorkerAsync, since the worker copies into them. Start stays disabled
        /// until RunWorkerCompleted or the catch below re-enables it.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                btnStart.Enabled = false;
                
                getint();
                if (txtDrive.Text == string.Empty)
                {
                    MessageBox.Show("Please Select Installation Drive");
                    btnStart.Enabled = true;
                    return;
                }
                // Saved before the worker runs, so even a failed run leaves this target stored for
                // the next Update start.
                AddUpdateAppSettings("installationFolder", txtDrive.Text);
                // checkBox2 selects the SQL layout; WorkerThread_DoWork reads the same flag to
                // pick GetFiless_sql, so the folders created here match the sequence that runs.
                if(checkBox2.Checked==false)
                {
                    if (rbshilpi.Checked == true)
                    {
                        if (Directory.Exists(txtZendetia.Text))
                        {
                            try
                            {
                                // The old folder is moved to a fixed name at its own drive root,
                                // e.g. "D:\Old\App" moves to that name directly under "D:\". The
                                // root is taken from the original path, which still names the same
                                // drive after the move; if the path already equals the fixed name,
                                // nothing moves.
                                if (txtZendetia.Text != Directory.GetDirectoryRoot(txtZendetia.Text) + "zendetia62")
                                    try
                                    {
                                        Directory.Move(txtZendetia.Text, Directory.GetDirectoryRoot(txtZendetia.Text) + "zendetia62");
                                        folders.Add("0", Directory.GetDirectoryRoot(txtZendetia.Text) + "zendetia62");
                                    }
                                    catch (Exception ex)
                                    {
                                        // Directory.Move throws when the destination already
                                        // exists or the source is locked; the form is then closed
                                        // instead of running with key "0" missing.
                                        MessageBox.Show("zendetia62 folder exists or currently zendetia62 folder open " + ex.Message);
                                        this.Close();
                                        return;
                                    }
                                else
                                    folders.Add("0", txtZendetia.Text);
                                // Extra folders are recorded only when they exist; an empty box
                                // fails Directory.Exists and is skipped.
                                if (Directory.Exists(txtNsdl.Text))
                                    folders.Add("7", txtNsdl.Text);
                                if (Directory.Exists(txtCdsl.Text))
                                    folders.Add("8", txtCdsl.Text);
                                if (Directory.Exists(txtCapfran.Text))
                                    folders.Add("9", txtCapfran.Text);
                            }
                            catch(Exception e1)
                            {
                                // Other errors are logged and the run still continues, possibly
                                // with fewer map entries.
                                LogWriter.WriteLog(e1);
                            }
                        }
                        else
                        {
                            // With no key "0" the map stays empty in this layout; CopyoldQrp's
                            // First() then throws and its catch shows the message, and copysqlini
                            // skips its copy.
                            newinstalation = true;
                        }
                    }
                    if (rbnonshilpi.Checked == true)
                    {
                        // Keys "1" to "6" follow the box order; CopyoldQrp reads the boxes
                        // directly, so these entries matter mainly as the first entry copysqlini
                        // picks up.
                        if (Directory.Exists(txtCapex.Text))
                            folders.Add("1", txtCapex.Text);
                        if (Directory.Exists(txtCommex.Text))
                            folders.Add("2", txtCommex.Text);
                        if (Directory.Exists(txtCurrency.Text))
                            folders.Add("3", txtCurrency.Text);
                        if (Directory.Exists(txtDgcx.Text))
                            folders.Add("4", txtDgcx.Text);
                        if (Directory.Exists(txtMf.Text))
                            folders.Add("5", txtMf.Text);
                        if (Directory.Exists(txtSpot.Text))
                            folders.Add("6", txtSpot.Text);
                    }
                    // Creates the product subfolders that the pairs in ftpls and ftpls2 point
                    // into; CreateDirectory does nothing for folders that already exist, so reruns
                    // do not fail here.
                    if (txtDrive.Text != string.Empty)
                    {
                        Directory.CreateDirectory(txtDrive.Text + "\\capital");
                        Directory.CreateDirectory(txtDrive.Text + "\\commex");
                        Directory.CreateDirectory(txtDrive.Text + "\\currency");
                        Directory.CreateDirectory(txtDrive.Text + "\\dgcx");
                        Directory.CreateDirectory(txtDrive.Text + "\\mf10");
                        Directory.CreateDirectory(txtDrive.Text + "\\spot");
                        Directory.CreateDirectory(txtDrive.Text + "\\cdsl");
                        Directory.CreateDirectory(txtDrive.Text + "\\nsdl");
                        Directory.CreateDirectory(txtDrive.Text + "\\ekra");
                        Directory.CreateDirectory(txtDrive.Text + "\\capfran");
                    }
                }
                else
                {
                    // The SQL branch always reads txtZendetia, whichever layout radio is selected,
                    // because GetCopyFolder and copysqlinicofile only use key "0".
                    if (Directory.Exists(txtZendetia.Text))
                        {
                            try
                            {
                                if (txtZendetia.Text != Directory.GetDirectoryRoot(txtZendetia.Text) + "zendetia62")
                                    try
                                    {
                                        Directory.Move(txtZendetia.Text, Directory.GetDirectoryRoot(txtZendetia.Text) + "zendetia62");
                                        folders.Add("0", Directory.GetDirectoryRoot(txtZendetia.Text) + "zendetia62");
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("zendetia62 folder exists or currently zendetia62 folder open " + ex.Message);
                                        this.Close();
                                        return;
                                    }
                                else
                                    folders.Add("0", txtZendetia.Text);
                            }
                            catch (Exception e1)
                            {
                                LogWriter.WriteLog(e1);
                            }
                        }
                        else
                        {
                            newinstalation = true;
                        }
                        if (txtDrive.Text != string.Empty)
                        {
                            // These match the local halves of ftpls3, ftpls5 and ftpls6 and the
                            // folders GetCopyFolder copies into; GetCopyFolder skips any name
                            // whose target folder is missing, so they must exist before the worker
                            // starts.
                            Directory.CreateDirectory(txtDrive.Text + "\\SQL850");
                            Directory.CreateDirectory(txtDrive.Text + "\\BACKUP");
                            Directory.CreateDirectory(txtDrive.Text + "\\capexsql");
                            Directory.CreateDirectory(txtDrive.Text + "\\comsql");
                            Directory.CreateDirectory(txtDrive.Text + "\\SQL850\\nse2425");
                            Directory.CreateDirectory(txtDrive.Text + "\\SQL850\\comsql");

                        }
                    
                }
                // Runs WorkerThread_DoWork on a pool thread; from here on the UI is reached only
                // through refreshlevel, refreshprogress and MessageBox.
                WorkerThread.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // Re-enables Start here because RunWorkerCompleted does not fire when the worker
                // was never started.
                btnStart.Enabled = true;
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Plain-layout sequence on the worker thread. The process check comes first; the versioned
        /// packages always follow; in update mode that is all, otherwise folders are downloaded,
        /// root zips unpacked, old .qrp files copied, both setup programs run to completion,
        /// sql.ini brought over and text files rewritten. completed is set only if no exception
        /// reaches the catch, such as a rethrow from Getfiles1.
        /// </summary>
        private void GetFiless()
        {
            try
            {
                // The early return leaves completed false, so RunWorkerCompleted shows no success
                // prompt.
                if (ProcessIsRunning() == true)
                {
                    MessageBox.Show("Process is running , please close all Zendetia EXE then Try again !");
                    return;
                }

                // Getfiles1 rethrows on failure, so a failed package fetch skips every later step.
                Getfiles1(ftpls1);
                if (updateMode == false)
                {
                    // checkBox1 controls the bulk product download; New Installation ticks it,
                    // Migration and Update clear it.
                    if (checkBox1.Checked == true)
                        Getfiles(ftpls);
                    Getfiles(ftpls7);
                    Getfiles(ftpls2);
                    // Runs after the folder downloads, so zips that the root-mapped entries place
                    // in the target root are unpacked too.
                    unzipfiles();
                    // Old .qrp files are copied after downloading and unzipping, with overwrite,
                    // so they replace the server copies in the product folders.
                    CopyoldQrp();
                    // Both setup programs are looked up as files in the target root, so they run
                    // only after unzipping.
                    StartDeploy();
                    StartDllsetup();
                    // The sql.ini written by copysqlini is rewritten once more by rectifyfiles'
                    // pass over all .ini and .bat files.
                    copysqlini();
                    rectifyfiles();
                }
                completed = true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
           
        }
        /// <summary>
        /// SQL-layout sequence, run instead of GetFiless when checkBox2 is ticked. The Action
        /// radios pick the branches: Update downloads ftpls3 and ftpls6 and also copies from the
        /// old folder; Migration (radioButton2) skips those downloads but copies; New Installation
        /// (radioButton3) downloads but copies nothing. All of this is skipped when updateMode is
        /// set.
        /// </summary>
        private void GetFiless_sql()
        {
            try
            {
                if (ProcessIsRunning() == true)
                {
                    MessageBox.Show("Process is running , please close all Zendetia EXE then Try again !");
                    return;
                }

                Getfiles1(ftpls4);
                if (updateMode == false)
                {
                    // checkBox1 adds the full capexsql and comsql folders from ftpls5.
                    if (checkBox1.Checked == true)
                        Getfiles(ftpls5);
                    if (radioButton2.Checked == false)
                    {
                        Getfiles(ftpls3);
                        Getfiles(ftpls6);
                    }

                    if (radioButton3.Checked == false)
                    {
                        GetCopyFolder();
                        copysqlinicofile();
                    }

                    unzipfiles();
                    StartDeploy();
                    StartDllsetup();
                    rectifyfiles();
                }
                completed = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Runs the deploy program and then the redistributable installer, each to completion, only
        /// when Deploy71.exe is in the target root. The second path is not checked; Process.Start
        /// throws if it is absent and the exception ends the calling sequence without setting
        /// completed.
        /// </summary>
        void StartDeploy()
        {
            if (File.Exists(txtDrive.Text + "\\Deploy71.exe"))
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.FileName = txtDrive.Text + "\\Deploy71.exe";
                p.Start();
                p.WaitForExit();

                Process p1 = new Process();
                p1.StartInfo.UseShellExecute = false;
                p1.StartInfo.FileName = txtDrive.Text + "\\vc15redist\\vcredist_x86.exe";
                p1.Start();
                p1.WaitForExit();

            }
        }
        /// <summary>
        /// Runs dllsetup71.exe from the target root and blocks the worker until it exits; skipped
        /// without a message when the file is absent.
        /// </summary>
        void StartDllsetup()
        {
            if (File.Exists(txtDrive.Text + "\\dllsetup71.exe"))
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.FileName = txtDrive.Text + "\\dllsetup71.exe";
                p.Start();
                p.WaitForExit();
            }
        }
        /// <summary>
        /// Copies sql.ini and cofile.dll, with overwrite, from the first folder the map yields into
        /// the target root, then rewrites the target sql.ini. ReadAllLines followed by
        /// WriteAllLines re-encodes it as UTF-8 and ends every line with the platform newline, so
        /// LF-only or mixed endings become CRLF on Windows. With an empty map only the rewrite
        /// runs.
        /// </summary>
        void copysqlini()
        {
            try
            {
                if (folders != null)
                {
                    if (folders.Count > 0)
                    {
                        KeyValuePair<string, string> val = folders.First();
                        if (Directory.Exists(val.Value))
                        {
                            if (File.Exists(Path.Combine(val.Value, "sql.ini")))
                                File.Copy(Path.Combine(val.Value, "sql.ini"), Path.Combine(txtDrive.Text, "sql.ini"), true);

                            if (File.Exists(Path.Combine(val.Value, "cofile.dll")))
                                File.Copy(Path.Combine(val.Value, "cofile.dll"), Path.Combine(txtDrive.Text, "cofile.dll"), true);
                        }
                    }
                }

                if (File.Exists(txtDrive.Text + "\\sql.ini"))
                {
                    string[] sql_ini = File.ReadAllLines(txtDrive.Text + "\\sql.ini");
                    File.Delete(txtDrive.Text + "\\sql.ini");
                    File.WriteAllLines(txtDrive.Text + "\\sql.ini", sql_ini);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Copies every .qrp file from the old folders into the matching target subfolders,
        /// overwriting. The single-folder layout reads the capital, commex, currency, dgcx, mf10
        /// and spot subfolders of the first map entry and then the three extra boxes; the other
        /// layout reads each product box. Inside the old folder a missing subfolder makes GetFiles
        /// throw, which ends the copying at that point.
        /// </summary>
        void CopyoldQrp()
        {
            try
            {
                if (rbshilpi.Checked == true)
                {
                    // In this layout key "0" is the first entry added, so First() returns it; an
                    // empty map makes First() throw and skips the extra folders as well.
                    KeyValuePair<string, string> kv = folders.First();
                        if (Directory.Exists(kv.Value))
                        {
                            foreach (string s in Directory.GetFiles(kv.Value + "\\capital", "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\capital\\" + Path.GetFileName(s), true);
                            }
                            foreach (string s in Directory.GetFiles(kv.Value + "\\commex", "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\commex\\" + Path.GetFileName(s), true);
                            }
                            foreach (string s in Directory.GetFiles(kv.Value + "\\currency", "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\currency\\" + Path.GetFileName(s), true);
                            }
                            foreach (string s in Directory.GetFiles(kv.Value + "\\dgcx", "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\dgcx\\" + Path.GetFileName(s), true);
                            }
                            foreach (string s in Directory.GetFiles(kv.Value + "\\mf10", "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\mf10\\" + Path.GetFileName(s), true);
                            }
                            foreach (string s in Directory.GetFiles(kv.Value + "\\spot", "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\spot\\" + Path.GetFileName(s), true);
                            }
                        }
                        if (Directory.Exists(txtNsdl.Text))
                        {
                            foreach (string s in Directory.GetFiles(txtNsdl.Text, "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\nsdl\\" + Path.GetFileName(s), true);
                            }
                        }
                        if (Directory.Exists(txtCdsl.Text))
                        {
                            foreach (string s in Directory.GetFiles(txtCdsl.Text, "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\cdsl\\" + Path.GetFileName(s), true);
                            }
                        }
                        if (Directory.Exists(txtCapfran.Text))
                        {
                            foreach (string s in Directory.GetFiles(txtCapfran.Text, "*.qrp"))
                            {
                                refreshlevel("Copy qrp -> " + s);
                                File.Copy(s, txtDrive.Text + "\\capfran\\" + Path.GetFileName(s), true);
                            }
                        }
                }
                // The two layout radios share groupBox1, so at most one of these blocks runs per
                // call.
                if (rbnonshilpi.Checked == true)
                {
                    if (Directory.Exists(txtCapex.Text))
                    {
                        foreach (string s in Directory.GetFiles(txtCapex.Text, "*.qrp"))
                        {
                            refreshlevel("Copy qrp -> " + s);
                            File.Copy(s, txtDrive.Text + "\\capital\\" + Path.GetFileName(s), true);
                        }
                    }
                    if (Directory.Exists(txtCommex.Text))
                    {
                        foreach (string s in Directory.GetFiles(txtCommex.Text, "*.qrp"))
                        {
                            refreshlevel("Copy qrp -> " + s);
                            File.Copy(s, txtDrive.Text + "\\commex\\" + Path.GetFileName(s), true);
                        }
                    }
                    if (Directory.Exists(txtCurrency.Text))
                    {
                        foreach (string s in Directory.GetFiles(txtCurrency.Text, "*.qrp"))
                        {
                            refreshlevel("Copy qrp -> " + s);
                            File.Copy(s, txtDrive.Text + "\\currency\\" + Path.GetFileName(s), true);
                        }
                    }
                    if (Directory.Exists(txtDgcx.Text))
                    {
                        foreach (string s in Directory.GetFiles(txtDgcx.Text, "*.qrp"))
                        {
                            refreshlevel("Copy qrp -> " + s);
                            File.Copy(s, txtDrive.Text + "\\dgcx\\" + Path.GetFileName(s), true);
                        }
                    }
                    if (Directory.Exists(txtMf.Text))
                    {
                        foreach (string s in Directory.GetFiles(txtMf.Text, "*.qrp"))
                        {
                            refreshlevel("Copy qrp -> " + s);
                            File.Copy(s, txtDrive.Text + "\\mf10\\" + Path.GetFileName(s), true);
                        }
                    }
                    if (Directory.Exists(txtSpot.Text))
                    {
                        foreach (string s in Directory.GetFiles(txtSpot.Text, "*.qrp"))
                        {
                            refreshlevel("Copy qrp -> " + s);
                            File.Copy(s, txtDrive.Text + "\\spot\\" + Path.GetFileName(s), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Extracts every .zip directly in the target root into the target root, including packages
        /// Getfiles1 has already unpacked with UnzipFile. The unzipper is set to overwrite, take
        /// all items and recurse; the first failing archive stops the loop and is shown, leaving
        /// later archives unextracted.
        /// </summary>
        void unzipfiles()
        {
            try
            {
                foreach (string file in Directory.GetFiles(txtDrive.Text + "\\", "*.zip"))
                {
                    refreshlevel("unzip files -> " + file);
                    ZLibNet.UnZipper unzip = new ZLibNet.UnZipper();
                    unzip.Destination = txtDrive.Text + "\\";
                    unzip.IfFileExist = enIfFileExist.Overwrite;
                    unzip.ItemList.Add(new[] { "*.*" });
                    unzip.Recurse = true;
                    unzip.ZipFile = file;
                    unzip.UnZip();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sends one ping with a 3000 ms timeout to a fixed public host; a Success reply gives
        /// true, any other reply or an exception (shown in a dialog) gives false.
        /// </summary>
        bool IsConnectedToInternet()
        {
            string pingurl = "www.google.co.in";
            Ping p = new Ping();

            try
            {
                PingReply reply = p.Send(pingurl, 3000);
                if (reply.Status == IPStatus.Success)
                    return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Network Issue :" + ex.Message);
            }


            return false;
        }
        /// <summary>
        /// Mirrors each remote folder in the list into its local folder with the first credential
        /// set, with the client's progress events driving progressBar2. Every listed name except
        /// blanks, ".", ".." and anything containing Thumbs.db is downloaded to file1 plus the
        /// name. A failing single file is swallowed so the rest continue; a failure to connect or
        /// list is shown and not rethrown, so the caller carries on.
        /// </summary>
        void Getfiles(List<filesftp> listx)
        {
            refreshlevel("Getting files");
            try
            {
                FTP ftpClient = new FTP(host, User, pwd);
                ftpClient.FTPDownloadProgress += new FTP.dlgFTPDownloadProgress(ftp_FTPDownloadProgress);
                ftpClient.FTPOpertionCompleted += new FTP.dlgFTPOpertionCompleted(ftp_FTPOpertionCompleted);

                foreach (filesftp f in listx)
                {
                    refreshlevel("Searching Files " + f.file);
                    // This local ls hides the field of the same name.
                    string[] ls = ftpClient.directoryListSimple(f.file + "/");
                    if (ls.Length > 0)
                    {
                        foreach (string ss in ls)
                        {
                            refreshlevel("Download Files -> " + f.file + "\\" + ss);
                            if (ss != string.Empty &&  !ss.Contains("Thumbs.db") && ss != "." && ss != "..")
                            {
                                try
                                {
                                    ftpClient.download(f.file + "/" + ss, f.file1 + "\\" + ss);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fetches the versioned packages with the second credential set, downloading one only when
        /// it is missing locally, or when its remote time differs from the local write time by more
        /// than 60 seconds and its reported size is not "0". After each download the local write
        /// time is set to the remote time. Any failure is shown and rethrown, which ends GetFiless
        /// or GetFiless_sql before completed is set.
        /// </summary>
        void Getfiles1(List<filesftp> listx)
        {
            refreshlevel("Getting files");
            try
            {
                FTP ftpClient = new FTP(host1, User1, pwd1);
                ftpClient.FTPDownloadProgress += new FTP.dlgFTPDownloadProgress(ftp_FTPDownloadProgress);
                ftpClient.FTPOpertionCompleted += new FTP.dlgFTPOpertionCompleted(ftp_FTPOpertionCompleted);

                foreach (filesftp f in listx)
                {
                    try
                    {
                        string fileSize = ftpClient.getFileSize(f.file);
                        DateTime dt = ftpClient.getFileCreatedDateTime(f.file);
                        if (File.Exists(f.file1))
                        {
                            FileInfo fx = new FileInfo(f.file1);
                            // The tick difference is cut to whole seconds before comparing: remote
                            // 10:00:00 against local 10:00:45 gives 45 and the file is kept; local
                            // 10:02:00 gives 120 and it is downloaded again. Math.Abs makes an
                            // older remote file count too.
                            if (Math.Abs((dt.Ticks - fx.LastWriteTime.Ticks) / TimeSpan.TicksPerSecond) > 60 && fileSize != "0")
                            {

                                refreshlevel("downloading.." + f.file);

                                ftpClient.download(f.file, f.file1);
                                if (File.Exists(f.file1))
                                {
                                    FileInfo fz = new FileInfo(f.file1);
                                    // Stamping the remote time keeps the 60-second test stable, so
                                    // an unchanged package is skipped on the next run.
                                    fz.LastWriteTime = dt;
                                }
                                // Only .zip packages are unpacked; dllsetup71.exe passes through
                                // UnzipFile untouched.
                                UnzipFile(f.file, f.file1);

                            }
                        }
                        else
                        {
                            // A missing local file is always downloaded; the size check applies
                            // only to refreshing an existing one.
                            refreshlevel("downloading.." + f.file);
                            ftpClient.download(f.file, f.file1);
                            if (File.Exists(f.file1))
                            {
                                FileInfo fz = new FileInfo(f.file1);
                                fz.LastWriteTime = dt;
                            }
                            UnzipFile(f.file, f.file1);
                        }
                    }
                    catch (Exception ex1)
                    {
                        // Shown here and again by the outer catch before the exception leaves the
                        // method.
                        MessageBox.Show(f.file1 + ex1.Message);
                        throw new Exception(ex1.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes status text to label9 from any thread: off the UI thread it calls itself through
        /// Invoke, which blocks the worker until the label has been updated.
        /// </summary>
        private void refreshlevel(string filename)
        {
            if (label9.InvokeRequired)
            {
                this.Invoke(new refreshlstbox(refreshlevel), filename);
            }
            else
            {
                label9.Text = filename;
            }
        }
        /// <summary>
        /// Same marshaling as refreshlevel, for progressBar2. 0 resets the range to 0..100 and the
        /// value to 0, 100 fills the bar, other values are set directly; a value outside 0..100
        /// makes the Value setter throw.
        /// </summary>
        private void refreshprogress(int prog)
        {
            if (progressBar2.InvokeRequired)
            {
                this.Invoke(new setProgressbar(refreshprogress), prog);
            }
            else
            {
                if (prog == 0)
                {
                    progressBar2.Minimum = prog;
                    progressBar2.Maximum = 100;
                    progressBar2.Value = 0;
                    return;
                }
                if (prog == 100)
                {
                    progressBar2.Value = 100;
                    return;
                }
                progressBar2.Value = prog;
            }
        }
        /// <summary>
        /// Fills the bar and then resets it, so each finished transfer leaves it empty for the
        /// next.
        /// </summary>
        void ftp_FTPOpertionCompleted(object sender, FTPOperationCompletedEventArgs e)
        {
            refreshprogress(100);
            refreshprogress(0);

        }
        void ftp_FTPDownloadProgress(object sender, DownloadProgressEventArgs e)
        {
            refreshprogress(e.ProgressPercentage);

        }
        /// <summary>
        /// The target is always a fixed folder at the root of the chosen drive: picking
        /// "E:\Work\Old" gives "E:\" plus that name, whatever subfolder was chosen. If cdlli71.dll
        /// is already there, the source groups and checkBox1 are hidden and updateMode is set, so
        /// the worker only refreshes packages; otherwise updateMode is cleared.
        /// </summary>
        private void btDrive_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtDrive.Text = Directory.GetDirectoryRoot(folderBrowserDialog1.SelectedPath) + "Zendetia";
                if (File.Exists(txtDrive.Text + "\\cdlli71.dll"))
                {
                    groupBox2.Visible = false;
                    groupBox3.Visible = false;
                    groupBox5.Visible = false;
                    checkBox1.Visible = false;
                     updateMode = true;
                }
                else
                {
                    // Both layouts get the same treatment here: groupBox3 shown and groupBox5
                    // placed over groupBox2's position.
                    if (rbshilpi.Checked == true)
                    {
                        groupBox5.Location = groupBox2.Location;
                        groupBox3.Visible = true;
                        groupBox5.Visible = true;
                    }
                    if (rbnonshilpi.Checked == true)
                    {
                        groupBox5.Location = groupBox2.Location;
                        groupBox3.Visible = true;
                        groupBox5.Visible = true;
                    }
                    updateMode = false;
                    
                }
            }
            else
            {
                txtDrive.Text = string.Empty;
            }

        }

        /// <summary>
        /// Empty; progress reaches the UI through refreshprogress and Invoke, not through
        /// ReportProgress.
        /// </summary>
        private void WorkerThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Raised on the UI thread after DoWork returns. Start is re-enabled first so a failed run
        /// can be retried; the success prompt appears only when completed was set, its text follows
        /// the selected Action radio, and answering Yes closes the form.
        /// </summary>
        private void WorkerThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            btnStart.Enabled = true;
            progressBar2.Style = ProgressBarStyle.Blocks;
            refreshlevel("Product Update");
            if (completed == false)
                return;
            if (radioButton1.Checked == true)
            {
                if (MessageBox.Show("Product Successfully Updated\r\n Please Close Application", "Message", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Close();
                }
            }
            if (radioButton2.Checked == true)
            {
                if (MessageBox.Show("Migration Successfully Completed\r\n Please Close Application", "Message", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Close();
                }
            }
            if (radioButton3.Checked == true)
            {
                if (MessageBox.Show("Installation Successfully Completed\r\n Please Close Application", "Message", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// The checkBox2 test matches the one in btnStart_Click, so the sequence run fits the
        /// folders created there.
        /// </summary>
        private void WorkerThread_DoWork(object sender, DoWorkEventArgs e)
        {
            if (checkBox2.Checked == false)
                GetFiless();
            else
                GetFiless_sql();
        }

        /// <summary>
        /// Unpacks a downloaded file into its own folder only when the extension is .zip in any
        /// case and the file exists; errors are shown and not rethrown, so Getfiles1 moves on to
        /// the next package.
        /// </summary>
        private void UnzipFile(string file, string path)
        {
            try
            {
                if (Path.GetExtension(path).ToUpper() == ".ZIP" && System.IO.File.Exists(path))
                {
                    refreshlevel("unzip files -> " + path);
                    ZLibNet.UnZipper unzip = new ZLibNet.UnZipper();
                    unzip.Destination = Path.GetDirectoryName(path);
                    unzip.IfFileExist = enIfFileExist.Overwrite;
                    unzip.ItemList.Add(new[] { "*.*" });
                    unzip.Recurse = true;
                    unzip.ZipFile = path;
                    unzip.UnZip();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Walks the running processes and sets the flag when an upper-cased ProcessName, which
        /// carries no .exe suffix, appears in the fixed list. Both sequences stop early without
        /// setting completed when this returns true.
        /// </summary>
        private bool ProcessIsRunning()
        {
            string processes = "CAPEX62,COMMEX62,FOPRO62,DGCX62,FXFUTURE62,SQLDEV";
            string[] plist = processes.Split(',');
            Process[] proc = Process.GetProcesses();
            bool status = false;
            foreach (Process p in proc)
            {
                try
                {
                    if (plist.Contains(p.ProcessName.ToUpper()))
                    {
                        status = true;
                    }
                }
                catch(Exception)
                {
                    status = false;
                }
            }

            return status;
        }

        /// <summary>
        /// Update: hides every source control, clears both check boxes and loads the saved target
        /// from app settings. There is no Checked test, so it also runs when the radio is cleared
        /// by picking another action. The cdlli71.dll test uses the path in the box before it is
        /// replaced, and updateMode is never cleared here. A missing key makes the indexer return
        /// null and ToString throw; GalviVio_Load adds the key before checking this radio.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Visible = false;
            groupBox2.Visible = false;
            groupBox3.Visible = false;
            groupBox5.Visible = false;
            checkBox1.Visible = false;
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox2.Visible = false;
            if (File.Exists(txtDrive.Text + "\\cdlli71.dll"))
            {
                updateMode = true;
            }
            txtDrive.Text = System.Configuration.ConfigurationManager.AppSettings["installationFolder"].ToString();
        }

        /// <summary>
        /// Migration: shows the layout choice and both check boxes, clears checkBox1 so the bulk
        /// product download is off unless ticked again, and clears updateMode so the full sequence
        /// runs.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Visible = true;
            checkBox1.Visible = true;
            checkBox1.Checked = false;
            checkBox2.Visible = true;
            updateMode = false;
        }
        /// <summary>
        /// Adds or overwrites one appSettings key in the executable's config file, saves modified
        /// sections and refreshes the cached section so ConfigurationManager.AppSettings returns
        /// the new value at once. Only ConfigurationErrorsException is caught and logged; other
        /// exception types reach the caller.
        /// </summary>
        public static void AddUpdateAppSettings(string key, string value)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch (ConfigurationErrorsException ex)
            {
                LogWriter.WriteLog(ex);
            }
        }
        /// <summary>
        /// Adds the key only when absent, so an existing value such as a saved target is kept;
        /// saving happens only on that add, while the refresh always runs.
        /// </summary>
        public static void AddAppSettings(string key, string value)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                    configFile.Save(ConfigurationSaveMode.Modified);
                }
                
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch (ConfigurationErrorsException ex)
            {
                LogWriter.WriteLog(ex);
            }
        }
        /// <summary>
        /// The empty default is added before radioButton1 is checked, because checking it fires
        /// radioButton1_CheckedChanged, which reads the setting; updateMode is then forced true
        /// whatever that handler found.
        /// </summary>
        private void GalviVio_Load(object sender, EventArgs e)
        {
            AddAppSettings("installationFolder", "");
            radioButton1.Checked = true;
            updateMode = true;
        }
        /// <summary>
        /// New Installation: ticks checkBox1 so the full product folders are downloaded, hides
        /// every source group and clears updateMode. groupBox1 is hidden, but its layout radios
        /// keep whatever state they had.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            checkBox1.Visible = true;
            checkBox1.Checked = true;
            groupBox1.Visible = false;
            groupBox2.Visible = false;
            groupBox3.Visible = false;
            groupBox5.Visible = false;
            checkBox2.Visible = true;
            updateMode = false;
        }
        /// <summary>
        /// Rewrites every .ini and .bat file under the target, in all subfolders, through
        /// ReadAllLines and WriteAllLines, giving UTF-8 with platform line endings. The suffix test
        /// is case-sensitive, so a name ending in .INI is left alone. For a new installation it
        /// then swaps sql_old.ini into sql.ini, keeps the previous sql.ini as sql.ini_old, and
        /// rewrites cofile.dll the same line-based way.
        /// </summary>
        void rectifyfiles()
        {
            foreach (string res in Directory.GetFiles(txtDrive.Text, "*.*", SearchOption.AllDirectories).Where(s => s.EndsWith(".ini") || s.EndsWith(".bat")))
            {
                if (File.Exists(res))
                {
                    string[] sql_ini = File.ReadAllLines(res);
                    File.Delete(res);
                    File.WriteAllLines(res, sql_ini);
                }
            }
            if (radioButton3.Checked==true)
            {
                // File.Move throws if sql.ini_old already exists; the exception leaves the method
                // and the calling sequence ends without setting completed.
                if (File.Exists(txtDrive.Text + "\\sql.ini"))
                    File.Move(txtDrive.Text + "\\sql.ini", txtDrive.Text + "\\sql.ini_old");
                // Runs after the first move, so the name sql.ini is free for this rename.
                if (File.Exists(txtDrive.Text + "\\sql_old.ini"))
                    File.Move(txtDrive.Text + "\\sql_old.ini", txtDrive.Text + "\\sql.ini");
                if (File.Exists(txtDrive.Text + "\\cofile.dll"))
                {
                    string[] sql_ini = File.ReadAllLines(txtDrive.Text + "\\cofile.dll");
                    File.Delete(txtDrive.Text + "\\cofile.dll");
                    File.WriteAllLines(txtDrive.Text + "\\cofile.dll", sql_ini);

                }
            }
        }
        /// <summary>
        /// Copies cofile.dll from map key "0" into the target without overwrite, or only posts a
        /// status line when it is not there, then downloads sql.ini from SQLPRODUCTS on the server
        /// with the first credential set. Errors go to label9, not a dialog; the copy throws when
        /// cofile.dll already exists in the target, and that case also skips the sql.ini download.
        /// </summary>
        void copysqlinicofile()
        {
            try
            {
                if (txtDrive.Text != string.Empty && Directory.Exists(txtDrive.Text))
                {
                    if (folders.ContainsKey("0") && File.Exists(folders["0"] + "\\cofile.dll"))
                        File.Copy(folders["0"] + "\\cofile.dll", txtDrive.Text + "\\cofile.dll");
                    else
                        refreshlevel("Download Files -> " + txtDrive.Text + "\\cofile.dll\\" + txtDrive.Text + "\\cofile.dll");
                }
                FTP ftpClient = new FTP(host, User, pwd);
                ftpClient.FTPDownloadProgress += new FTP.dlgFTPDownloadProgress(ftp_FTPDownloadProgress);
                ftpClient.FTPOpertionCompleted += new FTP.dlgFTPOpertionCompleted(ftp_FTPOpertionCompleted);


                ftpClient.download("SQLPRODUCTS/sql.ini", txtDrive.Text + "\\sql.ini");
                refreshlevel("SQLPRODUCTS/sql.ini");
            }
            catch (Exception ex)
            {
                refreshlevel(ex.Message); 
            }
        }
        private void btNsdl_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtNsdl.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtNsdl.Text = string.Empty;
            }
        }

        private void btCdsl_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtCdsl.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtCdsl.Text = string.Empty;
            }
        }

        private void btCapfran_Click(object sender, EventArgs e)
        {

            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            // Show the FolderBrowserDialog.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtCapfran.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                txtCapfran.Text = string.Empty;
            }
        }

        /// <summary>
        /// Calls getint first so the ftpls7 paths use the current target, then downloads on the
        /// calling thread.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            getint();
            Getfiles(ftpls7);
        }
        /// <summary>
        /// Copies SQL data from map key "0" into the target: first the top-level files of SQL850,
        /// BACKUP, capexsql and comsql when both sides exist, then each immediate subfolder of the
        /// old SQL850, created in the target if needed, with its top-level files. Deeper levels are
        /// not copied. Returns at once when there is no key "0".
        /// </summary>
        private void GetCopyFolder()
        {
            string folderst = "SQL850,BACKUP,capexsql,comsql";
            if (!folders.ContainsKey("0"))
                return;

            foreach (string f in folderst.Split(','))
            {
                try
                {
                    var directory = new DirectoryInfo(Path.Combine(folders["0"] ,f));
                    var directory1 = new DirectoryInfo(Path.Combine(txtDrive.Text, f));
                    // Both sides must exist; the target folders come from btnStart_Click, so a
                    // missing source or target silently skips that name.
                    if (directory.Exists && directory1.Exists)
                    {
                        foreach (var file in directory.GetFiles())
                        {
                            file.CopyTo(Path.Combine(directory1.FullName, file.Name), true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // Outside any try: if the old folder has no SQL850, GetDirectories throws and ends the
            // calling sequence before completed is set.
            DirectoryInfo d = new DirectoryInfo(Path.Combine(folders["0"], "SQL850"));
            var directories2 = d.GetDirectories();
            foreach (var dirx in directories2)
            {
                DirectoryInfo dn = new DirectoryInfo(Path.Combine(txtDrive.Text, "SQL850\\" + dirx.Name));
                if(!dn.Exists)
                {
                    dn.Create();
                }
            }
            // Repeats the existence check and creation, then copies each subfolder's files; a
            // failed copy in one subfolder is shown and the remaining subfolders still run.
            foreach (var dirx in directories2)
            {
                try
                {
                    DirectoryInfo dn = new DirectoryInfo(Path.Combine(txtDrive.Text, "SQL850\\" + dirx.Name));
                    if (!dn.Exists)
                    {
                        dn.Create();
                    }
                    if (dirx.Exists && dn.Exists)
                    {
                        foreach (var file in dirx.GetFiles())
                        {
                            file.CopyTo(Path.Combine(dn.FullName, file.Name), true);
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Runs GetCopyFolder on the UI thread with the map left by the last getint and Start.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            GetCopyFolder();
        }
    }
}
