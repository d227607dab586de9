using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Seldaria;
using Seldaria.Backup;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Recovery of the open project from its web server, from the main form's menu behind the licence
    /// check. The web space is a folder that a real FTP server (pyftpdlib) and a plain HTTP server serve
    /// on 127.0.0.1; there its "_*.php" files stand for the answers of the server's scripts.
    /// </summary>
    public class RecoverTests
    {
        static readonly string App = Path.GetDirectoryName(typeof(Sentra).Assembly.Location);
        static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        static readonly string Root = Path.Combine(Home, "recover"), Project = Path.Combine(Root, "Site");

        /// <summary>Debian's python3 (the one python3-pyftpdlib is installed for) serving on a free port.</summary>
        static Process Serve(string module, out int port)
        {
            TcpListener free = new TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process p = Process.Start(new ProcessStartInfo("/usr/bin/python3", string.Format(module, port))
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            return p;
        }

        /// <summary>
        /// Fills the web space (the project's zip, an image pool, an image, a document) and a project
        /// whose ftp.xml points at it, opens the main form with that project and clicks the recovery
        /// menu. A recovery that stops is closed with its button: its last row is returned.
        /// </summary>
        /// <summary>The caption of the root page the main form shows after the recovery.</summary>
        static string ShownRoot;

        static string Recover(string password, bool zip = true)
        {
            string web = Path.Combine(Root, "web"), src = Path.Combine(Root, "zip");
            foreach (string d in new[] { web, src, Project })
            {
                if (Directory.Exists(d)) Directory.Delete(d, true);
            }
            Directory.CreateDirectory(Path.Combine(web, "assets", "images"));
            Directory.CreateDirectory(Path.Combine(web, "assets", "_mydocs"));
            Directory.CreateDirectory(src);
            Directory.CreateDirectory(Project);
            // The project's own files, as the main form keeps them.
            File.WriteAllText(Path.Combine(src, "project.xml"), "<array/>");
            using (StreamWriter w = new StreamWriter(Path.Combine(src, "pages.xml")))
                new XmlSerializer(typeof(List<Pages.Page>)).Serialize(w, new List<Pages.Page> { new Pages.Page { ID = "n0", Caption = "Recovered" } });
            File.WriteAllText(Path.Combine(src, "paragraphs.xml"), "<ArrayOfParagraph/>");
            if (zip) ZipFile.CreateFromDirectory(src, Path.Combine(web, "_recover.php"));
            else File.WriteAllText(Path.Combine(web, "_recover.php"), "no zip");
            File.WriteAllText(Path.Combine(web, "_imagepool.php"), "a.png|{{USER_PATH}}a.png\n");
            File.WriteAllText(Path.Combine(web, "assets", "images", "a.png"), "image");
            File.WriteAllText(Path.Combine(web, "assets", "_mydocs", "doc.txt"), "doc");
            File.WriteAllText(Path.Combine(Project, "old.txt"), "old");

            Process ftp = Serve("-m pyftpdlib -i 127.0.0.1 -p {0} -u site -P secret -d " + web, out int ftpPort);
            Process http = Serve("-m http.server {0} --bind 127.0.0.1 --directory " + web, out int httpPort);
            File.WriteAllText(Path.Combine(Project, "ftp.xml"), "<ftp><FtpHost>127.0.0.1</FtpHost><Port>" + ftpPort + "</Port><FtpUser>site</FtpUser><FtpPass>"
                + password + "</FtpPass><RemoteDir>/</RemoteDir><HttpUrl>http://127.0.0.1:" + httpPort + "/</HttpUrl></ftp>");

            string lastRow = null;
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm") f.Close();
                    if (!(f is RecoverFromServer) || !f.Controls["button1"].Enabled) continue;
                    ListView rows = (ListView)f.Controls["listView1"];
                    lastRow = rows.Items[rows.Items.Count - 1].Text;
                    ((Button)f.Controls["button1"]).PerformClick();
                }
            };
            string cwd = Directory.GetCurrentDirectory();
            Sentra main = null;
            try
            {
                answer.Start();
                Directory.SetCurrentDirectory(App);
                Settings.SeldariaLang = App + "\\language\\de\\seldaria.ini";
                main = new Sentra(false);
                main.Show();
                // The open project, as the main form sets it.
                Settings.CurrentProjectWorkRoot = Home + "\\recover\\Site";
                main.recoverFromServerToolStripMenuItem.PerformClick();
                ShownRoot = main.ProjectPages.ContainsKey("n0") ? main.ProjectPages["n0"].Caption : null;
            }
            finally
            {
                answer.Dispose();
                main?.Close();
                Directory.SetCurrentDirectory(cwd);
                foreach (Process p in new[] { ftp, http })
                {
                    p.Kill();
                    p.WaitForExit();
                }
            }
            return lastRow;
        }

        [Fact]
        public void RecoveryReplacesTheProjectWithTheZipAndDownloadsTheListedAssets()
        {
            Assert.Null(Recover("secret"));
            Assert.False(File.Exists(Path.Combine(Project, "old.txt")));
            Assert.Equal("Recovered", ShownRoot);
            Assert.True(File.Exists(Path.Combine(Project, "ftp.xml")));
            Assert.Equal("image", File.ReadAllText(Path.Combine(Project, "image_pool", "a.png")));
            Assert.Equal("doc", File.ReadAllText(Path.Combine(Project, "mydocs", "doc.txt")));
        }

        static string Text(string key)
        {
            return new LangCtrl.LangCtrl(Path.Combine(App, "language", "de", "s_ftp.ini")).GetMessages(key);
        }

        [Fact]
        public void AWrongPasswordStopsAtTheLoginWithNothingDeleted()
        {
            Assert.Equal(Text("_ftp_login"), Recover("wrong"));
            Assert.Equal("old", File.ReadAllText(Path.Combine(Project, "old.txt")));
        }

        [Fact]
        public void AnArchiveThatDoesNotOpenStopsBeforeTheProjectIsEmptied()
        {
            Assert.Equal(Text("_extracting"), Recover("secret", false));
            Assert.Equal("old", File.ReadAllText(Path.Combine(Project, "old.txt")));
        }
    }
}
