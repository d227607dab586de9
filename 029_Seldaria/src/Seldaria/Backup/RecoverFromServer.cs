/*
 * Restores the current project from its FTP server in one pass, and all of that work runs on the
 * first tick of timer1, which the Load handler starts. timer1_Tick checks the local ftp.xml
 * settings, connects and logs in, and downloads an archive and several list files into a temp
 * folder. It then empties the project work root, extracts the archive into it and copies the saved
 * list files and ftp.xml back. Next it builds a queue of Downloads entries from the pool files,
 * fetches each one that is missing, and finally copies the remote _mydocs folder. Two sliders show
 * progress, fed by timer2, timer3, the archive progress callback and the FTP cursor event. The
 * sequence sets Ret to "ok" only at its end, while the close button, enabled only on an early
 * stop, sets it to "cancel".
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace Seldaria.Backup
{
    public partial class RecoverFromServer : Form
    {
        /// <summary>
        /// Starts as "cancel", so any close other than reaching the end of timer1_Tick reports a
        /// cancelled restore.
        /// </summary>
        string _ret = "cancel";       
        /// <summary>
        /// One helper instance serves three separate connect/disconnect sessions in timer1_Tick,
        /// and the timers and the cursor event poll it for progress.
        /// </summary>
        FTP_Transfer.CheckServer _ftp = new FTP_Transfer.CheckServer();
        /// <summary>
        /// Static, so every instance of this form shares one dictionary; timer1_Tick replaces it
        /// with whatever it reads from ftp.xml.
        /// </summary>
        static Dictionary<string, Pages.FTPproperties> _ftpdata = new Dictionary<string, Pages.FTPproperties>();
        /// <summary>
        /// Running sum of the byte counts that timer2_Tick collects from the FTP helper; it is
        /// divided by DlSize to get a percentage.
        /// </summary>
        long UploadSize = 0;
         /// <summary>
         /// Sum of the remote sizes of every queued file, built before the transfer session starts;
         /// if it stays 0, timer2_Tick shows 100 percent.
         /// </summary>
         long DlSize = 0;

        public RecoverFromServer()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Gets or sets stores FTP Data.
        /// </summary> 
        public Dictionary<string, Pages.FTPproperties> FtpData
        {
            get
            {
                return _ftpdata;
            }
            set
            {
                // Replaces the shared static dictionary for all instances, but timer1_Tick
                // overwrites it from ftp.xml before it uses the data.
                _ftpdata = value;
            }
        }

        /// <summary>
        /// Only sets the captions and starts timer1, so the long restore runs from the message loop
        /// after Load has returned rather than inside it.
        /// </summary>
        private void RecoverFromServer_Load(object sender, EventArgs e)
        {
            // localize
            LangCtrl.LangCtrl _lgx = new LangCtrl.LangCtrl();
            _lgx.LangFile = Settings.SeldariaLang;
            _lgx.Init();
            this.Text = _lgx.GetMessages("_recover_head");
            label2.Text = _lgx.GetMessages("_downloads");
            this.button1.Text = _lgx.GetMessages("_close");
            // The language control is needed only for these three captions, so it is released at
            // once.
            _lgx.Dispose();

            // timer1 keeps the default Windows Forms interval of 100 ms, so the restore begins
            // shortly after the form appears.
            timer1.Enabled = true;
        }

        /// <summary> 
        /// Gets or sets "ret".
        /// </summary> 
        public string Ret
        {
            get
            {
                return _ret;
            }
            set
            {
                _ret = value;
            }
        }

        /// <summary>
        /// Does the whole restore on the UI thread, with repeated Application.DoEvents calls so the
        /// list and sliders repaint. Each check that fails adds a row, enables the close button and
        /// returns, and leaves Ret at "cancel".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // _lgx and _lg both load the FTP language file; rows from the login step on take some
            // texts from _lgx.
            LangCtrl.LangCtrl _lgx = new LangCtrl.LangCtrl();
            _lgx.LangFile = Settings.FtpLang;
            _lgx.Init();
            // The timer is turned off before any DoEvents call; otherwise a pending tick could
            // start this handler again while it is still running.
            timer1.Enabled = false;
            // localize main strings
            LangCtrl.LangCtrl _lg = new LangCtrl.LangCtrl();
            _lg.LangFile = Settings.FtpLang;
            _lg.Init(); // perform localization
            listView1.Items.Clear();

            // check if ftp data is present
            if (!File.Exists(Settings.CurrentProjectWorkRoot + "\\ftp.xml"))
            {
                // With no ftp.xml the method stops before any network or file change, and the
                // project stays as it was.
                ListViewItem item1 = new ListViewItem(new string[] { "FTP", _lg.GetMessages("_no_data") });
                _lgx.LangFile = Settings.SeldariaLang;
                _lgx.Init();
                listView1.Items.Add(item1);
                button1.Enabled = true;
                return;
            }
            // read ftp file 
            ProjectProperties.ProjectProperties _prj = new ProjectProperties.ProjectProperties();
            // The settings are expected under the key "data"; every later check reads
            // _ftpdata["data"].
            _ftpdata = _prj.ReadFTPFile(Settings.CurrentProjectWorkRoot + "\\ftp.xml");


            if (!_ftpdata.ContainsKey("data"))
            {
                ListViewItem item1 = new ListViewItem();
                item1.Text = _lg.GetMessages("_no_data");
                item1.ImageIndex = 1;
                item1.StateImageIndex = 1;
                listView1.Items.Add(item1);
                button1.Enabled = true;
                return;
            }
            // Gives the settings to the FTP helper; this must happen before Connect, which uses
            // them.
            _ftp.InitFtpData(_ftpdata);
            // The first visible mark on the lower slider, shown once valid settings are loaded.
            strVert100Slider2.Value = 1;//progress

            // An empty host name stops the run before any connection is tried.
            if (_ftpdata["data"].FtpHost == "")
            {
                ListViewItem item = new ListViewItem(new string[] { "", _lg.GetMessages("_no_server") });
                item.Text = _lg.GetMessages("_ftp_server");
                item.ImageIndex = 1;
                item.StateImageIndex = 1;
                listView1.Items.Add(item);
                button1.Enabled = true;
                return;
            }
            int _intPort = 0;
            // TryParse leaves 0 for text that isn't a number, so "21" passes while "abc", "0" or
            // "-5" all end up in the port error branch.
            int.TryParse(_ftpdata["data"].Port, out _intPort);
            if (_intPort <= 0)
            {
                button1.Enabled = true;
                ListViewItem item = new ListViewItem(new string[] { "", _lg.GetMessages("_port_error") });
                item.Text = _lg.GetMessages("_ftp_port");
                item.ImageIndex = 1;
                item.StateImageIndex = 1;
                listView1.Items.Add(item);
                return;
            }

            // Any positive return from Connect counts as failure, and the row reports that the
            // server was not found.
            if (_ftp.Connect() > 0)
            {
                listView1.Cursor = Cursors.Default;
                button1.Enabled = true;
                ListViewItem item = new ListViewItem(new string[] { "", _lg.GetMessages("_server_not_found") });
                item.Text = _lg.GetMessages("_ftp_server");
                item.ImageIndex = 1;
                item.StateImageIndex = 1;
                listView1.Items.Add(item);
                return;
            }

            listView1.Cursor = Cursors.Default;
            // The greeting must fit into one list cell: carriage returns are removed and line
            // feeds become spaces, so "220 a\r\n220 b" becomes "220 a 220 b".
            _ftp.Hello = _ftp.Hello.Replace("\r", "");
            _ftp.Hello = _ftp.Hello.Replace("\n", " ");
            ListViewItem item1x = new ListViewItem(new string[] { "", _ftp.Hello });
            item1x.Text = _lg.GetMessages("_ftp_server");
            item1x.ImageIndex = 0;
            item1x.StateImageIndex = 0;
            listView1.Items.Add(item1x);
            // Lets the new row paint, since this handler blocks the message loop between these
            // calls.
            Application.DoEvents();

            // A session is already open here, so this failure branch and the later ones disconnect
            // before they return.
            if (!_ftp.Login())
            {
                button1.Enabled = true;
                // The message is built from the user and password captions, followed by question
                // marks.
                ListViewItem item = new ListViewItem(new string[] { "", _lgx.GetMessages("_ftp_user") + " / " + _lgx.GetMessages("_ftp_pass") + " ???" });
                item.Text = _lg.GetMessages("_ftp_login");
                item.ImageIndex = 1;
                item.StateImageIndex = 1;
                listView1.Items.Add(item);
                _ftp.DisConnect();
                return;
            }
            listView1.Cursor = Cursors.Default;

            ListViewItem item2 = new ListViewItem();
            item2.Text = _lg.GetMessages("_ftp_login");
            item2.ImageIndex = 0;
            item2.StateImageIndex = 0;
            listView1.Items.Add(item2);
            Application.DoEvents();

            // check for remote dir
            if (!_ftp.CheckRemoteFolder())
            {
                // The remote folder must exist before anything is downloaded; up to this point no
                // local file has been changed.
                button1.Enabled = true;
                ListViewItem item = new ListViewItem(new string[] { "", _lg.GetMessages("_no_remote") });
                item.Text = _lg.GetMessages("_remote_dir");
                item.ImageIndex = 1;
                item.StateImageIndex = 1;
                listView1.Items.Add(item);
                _ftp.DisConnect();
                return;
            }
            // download recover.zip
            ListViewItem item3 = new ListViewItem(new string[] { "", _lgx.GetMessages("_download") });
            item3.Text = _lgx.GetMessages("_recover_info");
            item3.ImageIndex = 1;
            item3.StateImageIndex = 1;
            listView1.Items.Add(item3);
            Application.DoEvents();
            Application.DoEvents();
            Application.DoEvents();
            // The upper slider moves in fixed steps from 5 to 100 as each server file arrives.
            strVert100Slider1.Value = 5;

            // clear temp dir
            Restore _resto = new Restore();
            // Empties the temp folder so that files left by an earlier run are not copied back by
            // the File.Exists checks further down.
            _resto.DeleteDirectory(Settings.MySeldariaDocs + "\\temp\\");
            _resto.Dispose();
            // Only the archive download is checked. Without it the run stops, and the project
            // folder is still untouched at this point.
            if (!_ftp.DownloadRecover("_recover.php", Settings.MySeldariaDocs + "\\temp\\recover.zip"))
            {
                ListViewItem item4 = new ListViewItem(new string[] { "", _lgx.GetMessages("::no_info:found") });
                item4.Text = _lgx.GetMessages("_recover_info");
                item4.ImageIndex = 1;
                item4.StateImageIndex = 1;
                listView1.Items.Add(item4);
                _ftp.DisConnect();
                button1.Enabled = true;
                return;
            }
            strVert100Slider1.Value = 15;

            // download dl.xxmll
            _ftp.DownloadRecover("_dl.php", Settings.MySeldariaDocs + "\\temp\\dl.xxmll");
            strVert100Slider1.Value = 25;
            // download downlaod cats
            _ftp.DownloadRecover("_dl_cats.php", Settings.MySeldariaDocs + "\\temp\\dl_cats.xxmll");
            strVert100Slider1.Value = 35;
            // download images.xml
            _ftp.DownloadRecover("_images.php", Settings.MySeldariaDocs + "\\temp\\images.xml");
            strVert100Slider1.Value = 45;
            // download img_cats.xml
            _ftp.DownloadRecover("_img_cats.php", Settings.MySeldariaDocs + "\\temp\\img_cats.xml");
            strVert100Slider1.Value = 55;
            // download imagepool.ini
            _ftp.DownloadRecover("_imagepool.php", Settings.MySeldariaDocs + "\\temp\\imagepool.ini");
            strVert100Slider1.Value = 65;
            // download downlaodpool.ini
            _ftp.DownloadRecover("_downloadpool.php", Settings.MySeldariaDocs + "\\temp\\downloadpool.ini");
            strVert100Slider1.Value = 75;
            // download paraimagepool.ini
            _ftp.DownloadRecover("_paraimagepool.php", Settings.MySeldariaDocs + "\\temp\\paraimagepool.ini");
            strVert100Slider1.Value = 80;
            // download eyecatcherpool.ini
            _ftp.DownloadRecover("_eyecatcherpool.php", Settings.MySeldariaDocs + "\\temp\\eyecatcherpool.ini");
            strVert100Slider1.Value = 85;
            // download external script pool
            _ftp.DownloadRecover("_external.php", Settings.MySeldariaDocs + "\\temp\\externalpool.ini");
            strVert100Slider1.Value = 87;
            // download ext_fonts pool
            _ftp.DownloadRecover("_ext_fonts.php", Settings.MySeldariaDocs + "\\temp\\ext_fonts.ini");
            strVert100Slider1.Value = 90;
            // download _dlimagepool.php
            _ftp.DownloadRecover("_dlimagepool.php", Settings.MySeldariaDocs + "\\temp\\dlimagepool.ini");
            strVert100Slider1.Value = 100;
            // put all downloaded data to the right place
            ListViewItem item5 = new ListViewItem(new string[] { "", _lgx.GetMessages("_done") });
            // Saves the current FTP settings in temp, so they survive the deletion of the work
            // root and can be copied back after extraction.
            File.Copy(Settings.CurrentProjectWorkRoot + "\\ftp.xml", Settings.MySeldariaDocs + "\\temp\\ftp.xml");
            item5.Text = _lgx.GetMessages("_recover_info");
            item5.ImageIndex = 1;
            item5.StateImageIndex = 1;
            listView1.Items.Add(item5);
            // This session ends here; sizes and files are fetched later in new sessions.
            _ftp.DisConnect();

            // extract recover.zip
            ComponentAce.Compression.ZipForge.ZipForge _zf = new ComponentAce.Compression.ZipForge.ZipForge();
            try
            {
                // Zip64 handling is left to the library to choose for the archive.
                _zf.Zip64Mode = ComponentAce.Compression.Archiver.Zip64Mode.Auto;
                _zf.FileName = Settings.MySeldariaDocs + "\\temp\\recover.zip";
                _zf.OpenArchive(FileMode.Open);
                // clear BaseDir, once the archive has opened
                Restore _res = new Restore();
                // Deletes the whole work root, so the project's contents now come only from the
                // archive plus the files copied and downloaded below.
                _res.DeleteDirectory(Settings.CurrentProjectWorkRoot);
                _res.Dispose();
                strVert100Slider2.Value = 7;   
                // Lets extraction drive the upper slider, which had reached 100 during the list
                // downloads.
                _zf.OnOverallProgress += new ComponentAce.Compression.Archiver.ArchiverForgeBase.OnOverallProgressDelegate(archiver_OnOverallProgress);
                // Archive entries are written relative to the work root.
                _zf.BaseDir = Settings.CurrentProjectWorkRoot;
                _zf.ExtractFiles("*.*");
                _zf.CloseArchive();
                _zf.Dispose();
            }
            catch (ComponentAce.Compression.Archiver.ArchiverException ae)
            {
                // Only ArchiverException is handled here; the row shows the library message and
                // error code, and the run stops after the project folder may already have been
                // emptied.
                _zf.Dispose();
                ListViewItem itemz = new ListViewItem(new string[] { "", ae.Message + " (" + ae.ErrorCode + ")" });
                itemz.Text = _lgx.GetMessages("_extracting");
                itemz.ImageIndex = 1;
                itemz.StateImageIndex = 1;
                listView1.Items.Add(itemz);
                button1.Enabled = true;
                return;
            }
            // 9 is also the lowest value timer2_Tick will show, so the bar does not jump back once
            // downloads start.
            strVert100Slider2.Value = 9;  

            ListViewItem item6 = new ListViewItem(new string[] { "", _lgx.GetMessages("_done") });
            item6.Text = _lgx.GetMessages("_extracting");
            item6.ImageIndex = 1;
            item6.StateImageIndex = 1;
            listView1.Items.Add(item6);

            // copy the other files
            if(File.Exists(Settings.MySeldariaDocs + "\\temp\\dl.xxmll"))
            {
                // Overwrite is on, so this copy replaces any file of the same name that came out
                // of the archive.
                File.Copy(Settings.MySeldariaDocs + "\\temp\\dl.xxmll", Settings.CurrentProjectWorkRoot + "\\download_pool\\dl.xxmll", true);
            }
            if(File.Exists(Settings.MySeldariaDocs + "\\temp\\dl_cats.xxmll"))
            {
                File.Copy(Settings.MySeldariaDocs + "\\temp\\dl_cats.xxmll", Settings.CurrentProjectWorkRoot + "\\download_pool\\dl_cats.xxmll", true);
            }
            if (File.Exists(Settings.MySeldariaDocs + "\\temp\\images.xml"))
            {
                File.Copy(Settings.MySeldariaDocs + "\\temp\\images.xml", Settings.CurrentProjectWorkRoot + "\\image_pool\\images.xml", true);
            }
            if (File.Exists(Settings.MySeldariaDocs + "\\temp\\img_cats.xml"))
            {
                File.Copy(Settings.MySeldariaDocs + "\\temp\\img_cats.xml", Settings.CurrentProjectWorkRoot + "\\image_pool\\img_cats.xml", true);
            }
            if (File.Exists(Settings.MySeldariaDocs + "\\temp\\ftp.xml"))
            {
                // Puts back the settings saved before the deletion, overwriting any ftp.xml that
                // the archive contained.
                File.Copy(Settings.MySeldariaDocs + "\\temp\\ftp.xml", Settings.CurrentProjectWorkRoot + "\\ftp.xml", true);
            }
            // create a list which holds the files to download from ftp
            ArrayList _dl = new ArrayList();
            // Numbers the queued entries to give their IDs, then holds the total that counts down
            // on label1 during transfer.
            long _counter = 0;

            // read imagepool.ini (OpenOrCreate here and below: a pool the server didn't send reads as empty)
            FileStream fs_ip = new FileStream(Settings.MySeldariaDocs + "\\temp\\imagepool.ini", FileMode.OpenOrCreate, FileAccess.Read);
            StreamReader sr_ip = new StreamReader(fs_ip, System.Text.Encoding.Default);
            string line_ip = "";
            while (!sr_ip.EndOfStream)
            {
                line_ip = sr_ip.ReadLine();
                if (line_ip != "")
                {
                    // Each non-empty line must hold "remote name|local path", because index 1 is
                    // read. For example "a.png|{{USER_PATH}}sub\a.png" queues
                    // "./assets/images/a.png" for "\image_pool\sub\a.png".
                    string[] _split_ip = line_ip.Split('|');
                    Downloads _ip = new Downloads();
                    _ip.SourceFile = "./assets/images/" + _split_ip[0];
                    _ip.DestFile = "\\image_pool\\" + _split_ip[1].Replace("{{USER_PATH}}", "");
                    _ip.ID = _counter.ToString();
                    _dl.Add(_ip);
                    _counter++;
                }
            }
            sr_ip.Close();
            sr_ip.Dispose();

             // read ext_fonts.ini
            if (File.Exists(Settings.MySeldariaDocs + "\\temp\\ext_fonts.ini"))
            {
                // Each line is "folder|font name" and queues four files (.ttf, .eot, .woff and
                // .svg) under fonts\folder, so "f1|Lato" adds entries for
                // "./assets/fonts/Lato.ttf" to "\fonts\f1\Lato.ttf" and so on, and the counter
                // goes up by 4.
                FileStream fs_dp = new FileStream(Settings.MySeldariaDocs + "\\temp\\ext_fonts.ini", FileMode.Open, FileAccess.Read);
                StreamReader sr_dp = new StreamReader(fs_dp, System.Text.Encoding.Default);
                while (!sr_dp.EndOfStream)
                {
                    line_ip = sr_dp.ReadLine();
                    if (line_ip != "")
                    {
                        string[] _split_dp = line_ip.Split('|');
                        // Skips a line whose folder or name would leave the work root; the
                        // download loop also checks each target again before it writes.
                        if (!IsInsideProjectRoot(Settings.CurrentProjectWorkRoot + "\\fonts\\" + _split_dp[0] + "\\" + _split_dp[1] + ".ttf"))
                        {
                            continue;
                        }
                        if (!Directory.Exists(Settings.CurrentProjectWorkRoot + "\\fonts\\" + _split_dp[0]))
                        {
                            Directory.CreateDirectory(Settings.CurrentProjectWorkRoot + "\\fonts\\" + _split_dp[0]);
                        }
                        // GetDirectoryName of the font folder gives its parent, the fonts folder,
                        // which the CreateDirectory call just above has already created.
                        string destFile = System.IO.Path.GetDirectoryName(Settings.CurrentProjectWorkRoot + "\\fonts\\" + _split_dp[0]);
                        if (!Directory.Exists(destFile))
                        {
                            Directory.CreateDirectory(destFile);
                        }
                        // ttf
                        Downloads _dp1 = new Downloads();
                        _dp1.SourceFile = "./assets/fonts/" + _split_dp[1] + ".ttf";
                        _dp1.DestFile = "\\fonts\\" + _split_dp[0] + "\\" + _split_dp[1] + ".ttf";
                        _dp1.ID = _counter.ToString();
                        _dl.Add(_dp1);
                        _counter++;
                        // eot
                        Downloads _dp2 = new Downloads();
                        _dp2.SourceFile = "./assets/fonts/" + _split_dp[1] + ".eot";
                        _dp2.DestFile = "\\fonts\\" + _split_dp[0] + "\\" + _split_dp[1] + ".eot";
                        _dp2.ID = _counter.ToString();
                        _dl.Add(_dp2);
                        _counter++;
                        // woff
                        Downloads _dp3 = new Downloads();
                        _dp3.SourceFile = "./assets/fonts/" + _split_dp[1] + ".woff";
                        _dp3.DestFile = "\\fonts\\" + _split_dp[0] + "\\" + _split_dp[1] + ".woff";
                        _dp3.ID = _counter.ToString();
                        _dl.Add(_dp3);
                        _counter++;
                        // svg
                        Downloads _dp4 = new Downloads();
                        _dp4.SourceFile = "./assets/fonts/" + _split_dp[1] + ".svg";
                        _dp4.DestFile = "\\fonts\\" + _split_dp[0] + "\\" + _split_dp[1] + ".svg";
                        _dp4.ID = _counter.ToString();
                        _dl.Add(_dp4);
                        _counter++;                       
                    }
                }
                sr_dp.Close();
                sr_dp.Dispose();
            }

            if (File.Exists(Settings.MySeldariaDocs + "\\temp\\externalpool.ini"))
            {
                FileStream fs_e = new FileStream(Settings.MySeldariaDocs + "\\temp\\externalpool.ini", FileMode.Open, FileAccess.Read);
                StreamReader sr_e = new StreamReader(fs_e, System.Text.Encoding.Default);
                while (!sr_e.EndOfStream)
                {
                    line_ip = sr_e.ReadLine();
                    if (line_ip != "")
                    {
                        string[] _split_e = line_ip.Split('|');
                        // Replace prefixes every occurrence of the folder name with "assets/", so
                        // "shop|shop/cart.php" gives the source "./assets/shop/cart.php". The next
                        // Replace removes "assets/shop" again, which leaves "/cart.php" as the
                        // path under php_scripts\shop.
                        _split_e[1] = _split_e[1].Replace(_split_e[0], "assets/" + _split_e[0]);
                        Downloads _e = new Downloads();
                        _e.SourceFile = "./" + _split_e[1];
                        _split_e[1] = _split_e[1].Replace("assets/" + _split_e[0], "");
                        if (!IsInsideProjectRoot(Settings.CurrentProjectWorkRoot + "\\php_scripts\\" + _split_e[0] + "\\" + _split_e[1]))
                        {
                            continue;
                        }

                        if (!Directory.Exists(Settings.CurrentProjectWorkRoot + "\\php_scripts\\" + _split_e[0]))
                        {
                            Directory.CreateDirectory(Settings.CurrentProjectWorkRoot + "\\php_scripts\\" + _split_e[0]);
                        }
                        // Takes the folder of the target file itself, so any subfolders in the
                        // script path exist before the download writes into them.
                        string destFile = System.IO.Path.GetDirectoryName(Settings.CurrentProjectWorkRoot + "\\php_scripts\\" + _split_e[0] + @"\" + _split_e[1]);
                        if (!Directory.Exists(destFile))
                        {
                            Directory.CreateDirectory(destFile);
                        }
                        _e.DestFile = "\\php_scripts\\" + _split_e[0] + "\\" + _split_e[1];
                        _e.ID = _counter.ToString();
                        _dl.Add(_e);
                        _counter++;
                    }
                }
                sr_e.Close();
                sr_e.Dispose();
            }

            // read dlimagepool.ini
            FileStream fs_dl = new FileStream(Settings.MySeldariaDocs + "\\temp\\dlimagepool.ini", FileMode.OpenOrCreate, FileAccess.Read);
            StreamReader sr_dl = new StreamReader(fs_dl, System.Text.Encoding.Default);
            while (!sr_dl.EndOfStream)
            {
                line_ip = sr_dl.ReadLine();
                if (line_ip != "")
                {
                    string[] _split_dl = line_ip.Split('|');
                    Downloads _dl2 = new Downloads();
                    _dl2.SourceFile = "./assets/images/" + _split_dl[0];
                    _dl2.DestFile = "\\download_pool\\" + _split_dl[1].Replace("{{USER_PATH}}", "");
                    _dl2.ID = _counter.ToString();
                    _dl.Add(_dl2);
                    _counter++;
                }
            }
            sr_dl.Close();
            sr_dl.Dispose();

            // read downloadpool.ini
            FileStream fs_dp3 = new FileStream(Settings.MySeldariaDocs + "\\temp\\downloadpool.ini", FileMode.OpenOrCreate, FileAccess.Read);
            StreamReader sr_dp3 = new StreamReader(fs_dp3, System.Text.Encoding.Default);
            while (!sr_dp3.EndOfStream)
            {
                line_ip = sr_dp3.ReadLine();
                if (line_ip != "")
                {
                    string[] _split_dp = line_ip.Split('|');
                    Downloads _dp = new Downloads();
                    // Downloads come from a separate remote folder from the other pools, which all
                    // read from ./assets/images/.
                    _dp.SourceFile = "./assets/downloads/" + _split_dp[0];
                    _dp.DestFile = "\\download_pool\\" + _split_dp[1].Replace("{{USER_PATH}}", "");
                    _dp.ID = _counter.ToString();
                    _dl.Add(_dp);
                    _counter++;
                }
            }
            sr_dp3.Close();
            sr_dp3.Dispose();

            // read eyecatcherpool.ini
            FileStream fs_ec = new FileStream(Settings.MySeldariaDocs + "\\temp\\eyecatcherpool.ini", FileMode.OpenOrCreate, FileAccess.Read);
            StreamReader sr_ec = new StreamReader(fs_ec,System.Text.Encoding.Default);
            while(!sr_ec.EndOfStream)
            {
                line_ip = sr_ec.ReadLine();
                if (line_ip != "")
                {
                    string[] _split_ec = line_ip.Split('|');
                    Downloads _ec = new Downloads();
                    _ec.SourceFile = "./assets/images/" + _split_ec[0];
                    // Eyecatcher images go into their own eyecatcher folder under the work root.
                    _ec.DestFile = "\\eyecatcher\\" + _split_ec[1].Replace("{{USER_PATH}}", ""); 
                    _ec.ID = _counter.ToString();
                    _dl.Add(_ec);
                    _counter++;
                }
            }
            sr_ec.Close();
            sr_ec.Dispose();

             // read paraimagepool.ini
            FileStream fs_pi = new FileStream(Settings.MySeldariaDocs + "\\temp\\paraimagepool.ini", FileMode.OpenOrCreate, FileAccess.Read);
            StreamReader sr_pi = new StreamReader(fs_pi, System.Text.Encoding.Default);
            while (!sr_pi.EndOfStream)
            {
                line_ip = sr_pi.ReadLine();
                if (line_ip != "")
                {
                    string[] _split_pi = line_ip.Split('|');
                    Downloads _pi = new Downloads();
                    _pi.SourceFile = "./assets/images/" + _split_pi[0];
                    // Paragraph images go into a subfolder of paragraphs.
                    _pi.DestFile = "\\paragraphs\\paraimages\\" + _split_pi[1].Replace("{{USER_PATH}}", "");
                    _pi.ID = _counter.ToString();
                    _dl.Add(_pi);
                    _counter++;
                }
            }
            sr_pi.Close();
            sr_pi.Dispose();

            // calculate dl size
            _ftp.Connect();
            _ftp.Login();
            _ftp.SetRemoteFolder();
            foreach (Downloads _d4 in _dl)
            {
                // Adds the remote size of each queued file, including files the loop below will
                // skip because they already exist locally.
                DlSize += _ftp.ReadFileSize(_d4.SourceFile);
            }            
            // update counter
            label1.Text = _counter.ToString();
            _ftp.DisConnect();

            // dl files
            _ftp.Connect();
            _ftp.Login();
            _ftp.SetRemoteFolder();
            int prg = 0;
            // start transfer
            _ftp.InitTransfer();

            foreach (Downloads _di in _dl)
            {
               
                // FileInfo is used only for the file name shown in the row, since DestFile is
                // relative to the work root.
                FileInfo fi = new FileInfo(_di.DestFile);
                ListViewItem itemx = new ListViewItem(new string[] { "", fi.Name });
                itemx.Text = _lgx.GetMessages("_download");
                itemx.ImageIndex = 1;
                itemx.StateImageIndex = 1;
                listView1.Items.Add(itemx);
                prg = listView1.Items.IndexOf(itemx);
                listView1.EnsureVisible(prg);
                Application.DoEvents();
                Application.DoEvents();
                Application.DoEvents();
                // timer2 is on only around each file so that it samples the byte count just while
                // a download may be running.
                timer2.Enabled = true;
                // dl file
                if (IsInsideProjectRoot(Settings.CurrentProjectWorkRoot + _di.DestFile) && !File.Exists(Settings.CurrentProjectWorkRoot + _di.DestFile))
                {
                    // Files outside the root and files already present, such as those extracted
                    // from the archive, are not fetched, and neither is a source that doesn't
                    // exist on the server.
                    if(_ftp._ftp.FileExists(_di.SourceFile))
                    {
                        _ftp.DownloadFile(_di.SourceFile, Settings.CurrentProjectWorkRoot + _di.DestFile);
                    }
                }
                timer2.Enabled = false;
                // Counts down for every entry, including skipped ones, so the label ends at 0.
                _counter--;
                // update counter
                label1.Text = _counter.ToString();
            }
            _ftp.DisposeTransfer();
            _ftp.DisConnect();
            // The recursive download below writes into mydocs, so the folder is created first.
            if (!Directory.Exists(Settings.CurrentProjectWorkRoot + "\\mydocs"))
            {
                Directory.CreateDirectory(Settings.CurrentProjectWorkRoot + "\\mydocs");
            }
            // A third session, opened only for the _mydocs folder.
            _ftp.Connect();
            _ftp.Login();  
                ListViewItem item7 = new ListViewItem(new string[] { "", _lgx.GetMessages("_download_mydocs") });
                item7.Text = _lgx.GetMessages("_download");
                item7.ImageIndex = 1;
                // The upper slider starts again at 5 for this phase; timer3 and the cursor event
                // then update it.
                strVert100Slider1.Value = 5; // progress
                item7.StateImageIndex = 1;
                listView1.Items.Add(item7);
                prg = listView1.Items.IndexOf(item7);
                listView1.EnsureVisible(prg);
                // The empty catch ignores any failure while copying mydocs, and the restore still
                // ends with Ret set to "ok".
                try
                {
                    _ftp.SetRemoteFolder();
                    _ftp.SetFolder("./assets/_mydocs/");
                    // Each cursor change in the helper updates the upper slider, in addition to
                    // the polling done by timer3.
                    _ftp.CursorChanged +=new EventHandler(_ftp_CursorChanged);
                    _ftp.InitBatchTransfer();
                    timer3.Enabled = true;
                    _ftp.DownloadFileRecursive("./", Settings.CurrentProjectWorkRoot + "\\mydocs");
                    timer3.Enabled = false;
                    _ftp.DisposeBatchTransfer();
                }
                catch
                {
                }
                _ftp.DisConnect();

                // Hides the form before it closes, and DoEvents lets that change paint.
                this.Opacity = 0;
                Application.DoEvents();
                // The only place Ret becomes "ok", reached after every earlier stage has passed or
                // had its failure ignored.
                _ret = "ok";
                Close();
        }              

        /// <summary>
        /// Resolves both paths with GetFullPath and compares them without regard to case. The root
        /// gets a trailing separator so that "C:\w\proj2\x" does not count as inside "C:\w\proj".
        /// For example, with root "C:\w\proj", the path "C:\w\proj\..\x.ttf" resolves to
        /// "C:\w\x.ttf" and is rejected. An empty root falls back to the current directory, and any
        /// exception from path parsing returns false.
        /// </summary>
        private static bool IsInsideProjectRoot(string path)
        {
            try
            {
                string root = Settings.CurrentProjectWorkRoot;
                root = Path.GetFullPath(string.IsNullOrEmpty(root) ? "." : root).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                string full = Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Receives the overall extraction percentage as a double and shows it, rounded, on the
        /// upper slider; DoEvents lets the form repaint while the archive is being extracted.
        /// </summary>
        void archiver_OnOverallProgress(object sender, double progress, TimeSpan timeElapsed, TimeSpan timeLeft, ComponentAce.Compression.Archiver.ProcessOperation operation, ComponentAce.Compression.Archiver.ProgressPhase progressPhase, ref bool cancel)
        {
            Application.DoEvents();
            strVert100Slider1.Value = Convert.ToInt16(progress); // progress
        }

        /// <summary>
        /// Runs every 2 ms while a file downloads. The timer is stopped during the update so that
        /// ticks can't overlap.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            UploadSize += _ftp.GetTranferBytes();      
            // For example, DlSize 2,000,000 and UploadSize 500,000 give 25; a DlSize of 0 gives
            // 100 so there is no division by zero.
            float perc_float = DlSize > 0 ? UploadSize * 100f / DlSize : 100f;
            int perc = Convert.ToInt16(perc_float);
            // The value is kept between 9 and 100, so the bar never drops below the extraction
            // mark and byte counts above DlSize don't overflow the scale.
            if (perc < 9)
            {
                perc = 9;
            }
            if (perc > 100)               
            {
                perc = 100;
            }
            strVert100Slider2.Value = perc;
            timer2.Enabled = true;
        }

        /// <summary>
        /// Enabled only after a stage has failed; it closes the form with Ret set to "cancel".
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            _ret = "cancel";
            Close();
        }

        /// <summary>
        /// Polls the helper's batch progress every 5 ms while mydocs downloads; the timer is
        /// stopped during the update so that ticks can't overlap.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Enabled = false;
            strVert100Slider1.Value = _ftp.GetBatchProcess(); // progress
            timer3.Enabled = true;
        }

        /// <summary>
        /// Raised by the FTP helper; it refreshes the upper slider from the same batch progress
        /// that timer3 reads.
        /// </summary>
        private void _ftp_CursorChanged(object sender, EventArgs e)
        {
            strVert100Slider1.Value = _ftp.GetBatchProcess(); // progress
        }
    }
}
