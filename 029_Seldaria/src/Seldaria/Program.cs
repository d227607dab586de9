/*
 * Reads the saved language code from lang.ini under Settings.MyFlagPath, falls back to "de", and
 * builds the path of the matching seldaria.ini. It then configures a SecureApp.Secure check with
 * that file, a check folder and a shop address. A Sentra window is started through
 * SingleApplication.Run only when Algorithm returns true.
 */
using System;
using System.Windows;
using System.Security;
using System.Security.Principal;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using SingleInstance;

namespace Seldaria
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
	
          
                // Both settings must be applied before any window is created, so they come first.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(true);
                // Get last language before startup
                Settings.LanguageFile = Settings.MyFlagPath + "\\lang.ini";

                FileStream lfstream;
                StreamReader lstreader;
                // Any read failure is swallowed and the language falls back to "de" below; for
                // example, an empty lang.ini makes ReadLine return null, so Trim throws.
                try
                {

                    lfstream = new FileStream(Settings.LanguageFile, FileMode.Open, FileAccess.Read);
                    lstreader = new StreamReader(lfstream);
                    // Only the first line of lang.ini is used.
                    Settings.Language = lstreader.ReadLine();
                    Settings.Language = Settings.Language.Trim();
                    lfstream.Close();
                    lfstream.Dispose();

                }
                catch
                {

                }
                if (String.IsNullOrEmpty(Settings.Language))
                    Settings.Language = "de";

                string CurDir = System.IO.Directory.GetCurrentDirectory();
                // The path is built from the working directory, not the executable's folder;
                // language "de" gives CurDir\language\de\seldaria.ini.
                Settings.SeldariaLang = CurDir + "\\language\\" + Settings.Language + "\\seldaria.ini";

            
            // Key and algorithm
            string Key = "Software\\Seldaria\\License";
            // The 5-by-10 ID table and Key are passed unchanged to Algorithm.
            string[,] IDs = new string[5, 10]{{ "ID00", "ID01",	"ID02",	"ID03",	"ID04",	"ID05",	"ID06",	"ID07",	"ID08",	"ID09" },
{ "ID10", "ID11",	"ID12",	"ID13",	"ID14",	"ID15",	"ID16",	"ID17",	"ID18",	"ID19" },
{ "ID20", "ID21",	"ID22",	"ID23",	"ID24",	"ID25",	"ID26",	"ID27",	"ID28",	"ID29" },
{ "ID30", "ID31",	"ID32",	"ID33",	"ID34",	"ID35",	"ID36",	"ID37",	"ID38",	"ID39" },
{ "ID40", "ID41",	"ID42",	"ID43",	"ID44",	"ID45", "ID46", "ID47", "ID48",	"ID49" }};
    
                // LangFile relies on SeldariaLang having been built above, so that assignment must
                // stay before this point.
                SecureApp.Secure SecurityCheck = new SecureApp.Secure();
                SecurityCheck.LangFile = Settings.SeldariaLang;
                SecurityCheck.CheckPath = Settings.MyFlagPath + "\\apache_logs\\";
                SecurityCheck.ShopUrl = "https://shop.vendor.example/software-laden-und-kaufen/cms-software.php";

                // run if security ok ;)
                if (SecurityCheck.Algorithm(IDs, Key))
                 {   

                     // Result is read only after Algorithm succeeds; "trial" gives Sentra(true),
                     // and any other value gives Sentra(false).
                     if (SecurityCheck.Result == "trial")   
                         SingleApplication.Run(new Sentra(true));
                     else
                         SingleApplication.Run(new Sentra(false));

                 }
                
           
        }
    }
}
