/*
 * Keeps a saved INI record of design folders in step with the folders on disk, and opens the
 * design manager dialog in update mode when some need attention. UpdateRequired drives the flow:
 * on first run it builds the record from the program's designs folder and the templates folder. On
 * later runs it loads the record, adds unseen templates, saves, and then collects program designs
 * that are new or carry a higher build number. A folder qualifies through its config.ini: a VTD
 * value of true admits it, and its build value with dots removed becomes its number. The static
 * lists and the Config reader are shared across these steps and reset on each call.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Structures;
using LangCtrl;

namespace Seldaria
{
    public static class DesignManagerChecker
    {
        /// <summary>
        /// Holds template records on first run; in the other branch it is replaced by the list read
        /// from the saved file, so its contents last only until the next call.
        /// </summary>
        static List<DesignManagerData> designData = new List<DesignManagerData>();
        /// <summary>
        /// Holds records from the program's designs folder; on first run the template records are
        /// appended to it, and this combined list is what gets saved.
        /// </summary>
        static List<DesignManagerData> exeDesignData = new List<DesignManagerData>();
        /// <summary>
        /// Each folder check opens a new reader here, so it only holds the settings of the last
        /// folder examined.
        /// </summary>
        static LangCtrl.LangCtrl Config;

        /// <summary>
        /// Whether the saved file exists decides between building the record from scratch and
        /// comparing against it; the dialog can only appear in the second case.
        /// </summary>
        public static void UpdateRequired()
        {
            bool vtd = false;
            if (!File.Exists(Settings.DesignManagerFile))
            {
                // GetDirectories is not wrapped in a try, so a missing designs or templates folder
                // throws to the caller.
                string[] desingPaths = Directory.GetDirectories(Settings.MyExePath + @"\designs\");
                string[] templatesPaths = Directory.GetDirectories(Settings.MyTemplates);

                designData.Clear();
                exeDesignData.Clear();

                for (int i = 0; i < desingPaths.Length; i++)
                {
                    DirectoryInfo DInfo = new DirectoryInfo(desingPaths[i]);
                    Config = new LangCtrl.LangCtrl(DInfo.FullName + "\\config.ini");
                    vtd = false;

                    try
                    {
                        // Convert.ToBoolean accepts only true or false in any casing; other text
                        // throws, the empty catch leaves vtd false, and the folder is skipped.
                        vtd = Convert.ToBoolean(Config.GetMessages("VTD"));
                    }
                    catch
                    { 
                    
                    }

                    if (vtd)
                    {
                        DesignManagerData dmd = new DesignManagerData();
                        dmd.Name = DInfo.Name;
                        dmd.IsLoaded = false;

                        long bu = 0;

                        try
                        {
                            // A build of 1.2.3 becomes the string 123 and then the number 123; a
                            // missing or non-numeric value leaves bu at 0.
                            bu = Convert.ToInt64(Config.GetMessages("build").Replace(".", ""));
                        }
                        catch
                        {

                        }

                        dmd.Built = bu.ToString();

                        exeDesignData.Add(dmd);
                    }
                }

                for (int i = 0; i < templatesPaths.Length; i++)
                {
                    DirectoryInfo DInfo = new DirectoryInfo(templatesPaths[i]);
                    Config = new LangCtrl.LangCtrl(DInfo.FullName + "\\config.ini");
                    vtd = false;

                    try
                    {
                        vtd = Convert.ToBoolean(Config.GetMessages("VTD"));
                    }
                    catch
                    {

                    }

                    if (vtd)
                    {
                        DesignManagerData dmd = new DesignManagerData();
                        dmd.Name = DInfo.Name;
                        dmd.IsLoaded = false;

                        long bu = 0;

                        try
                        {
                            bu = Convert.ToInt64(Config.GetMessages("build").Replace(".", ""));
                        }
                        catch
                        {

                        }

                        dmd.Built = bu.ToString();

                        designData.Add(dmd);
                    }
                }

                // A program design whose name also appears among the templates is marked loaded.
                for (int i = 0; i < exeDesignData.Count; i++)
                {
                    if (ListContainsName(exeDesignData[i], designData))
                    {
                        exeDesignData[i].IsLoaded = true;
                    }
                }

                // Every template is then added as loaded, so a name found in both folders ends up
                // with two records in the saved list.
                for (int i = 0; i < designData.Count; i++)
                {
                    designData[i].IsLoaded = true;
                    exeDesignData.Add(designData[i]);
                }

                SaveDesignData(exeDesignData);
            }
            else
            {
                string[] desingPaths = Directory.GetDirectories(Settings.MyExePath + @"\designs\");
                string[] templatesPaths = Directory.GetDirectories(Settings.MyTemplates);

                designData.Clear();
                // The saved file becomes the baseline; the Clear above acts on the list that is
                // replaced here.
                designData = LoadDesignData();

                for (int i = 0; i < templatesPaths.Length; i++)
                {
                    DirectoryInfo DInfo = new DirectoryInfo(templatesPaths[i]);
                    // Templates already in the file are left as they are even if their build
                    // changed; only unseen ones with VTD true are added, marked loaded.
                    if (!ListContainsName(DInfo.Name, designData))
                    {
                        DirectoryInfo DInfo1 = new DirectoryInfo(templatesPaths[i]);
                        Config = new LangCtrl.LangCtrl(DInfo1.FullName + "\\config.ini");
                        vtd = false;

                        try
                        {
                            vtd = Convert.ToBoolean(Config.GetMessages("VTD"));
                        }
                        catch
                        {

                        }

                        if (vtd)
                        {
                            DesignManagerData dmd = new DesignManagerData();
                            dmd.Name = DInfo1.Name;
                            dmd.IsLoaded = false;

                            long bu = 0;

                            try
                            {
                                bu = Convert.ToInt64(Config.GetMessages("build").Replace(".", ""));
                            }
                            catch
                            {

                            }

                            dmd.Built = bu.ToString();
                            dmd.IsLoaded = true;

                            designData.Add(dmd);
                        }
                    }
                }

                // Saving happens before the designs folder is checked, so new templates persist
                // even if no dialog follows; entries gathered into add below are not written here.
                SaveDesignData(designData);

                List<DesignManagerData> add = new List<DesignManagerData>();

                for (int i = 0; i < desingPaths.Length; i++)
                {
                    DirectoryInfo DInfo = new DirectoryInfo(desingPaths[i]);
                    
                    if (ListContainsName(DInfo.Name, designData))
                    {
                        // Returns 0 when the stored Built is not numeric, so any positive build
                        // from config then counts as newer.
                        long built = GetListBuilt(DInfo.Name, designData);
                        
                        long bu = 0;
                        Config = new LangCtrl.LangCtrl(DInfo.FullName + "\\config.ini");

                        try
                        {
                            bu = Convert.ToInt64(Config.GetMessages("build").Replace(".", ""));
                        }
                        catch
                        {

                        }

                        // Example: a stored Built of 120 and a config build of 1.2.3, read as 123,
                        // queue this design as newer; an equal or lower build is ignored.
                        if (bu > built)
                        {
                            System.Windows.Forms.MessageBox.Show(DInfo.Name + "..." + built.ToString());

                            DesignManagerData dmd = new DesignManagerData();
                            dmd.Name = DInfo.Name;
                            dmd.IsLoaded = true;
                            dmd.Newer = true;
                            dmd.Built = bu.ToString();

                            add.Add(dmd);
                        }
                    }
                    else
                    {
                        // A design not yet in the file is offered as not loaded if its VTD is
                        // true, with its build read the same way as above.
                        DirectoryInfo DInfo1 = new DirectoryInfo(desingPaths[i]);
                        Config = new LangCtrl.LangCtrl(DInfo1.FullName + "\\config.ini");
                        vtd = false;

                        try
                        {
                            vtd = Convert.ToBoolean(Config.GetMessages("VTD"));
                        }
                        catch
                        {

                        }

                        if (vtd)
                        {
                            DesignManagerData dmd = new DesignManagerData();
                            dmd.Name = DInfo1.Name;
                            dmd.IsLoaded = false;

                            long bu = 0;

                            try
                            {
                                bu = Convert.ToInt64(Config.GetMessages("build").Replace(".", ""));
                            }
                            catch
                            {

                            }

                            dmd.Built = bu.ToString();
                            dmd.IsLoaded = false;

                            add.Add(dmd);
                        }
                    }
                }

                // The dialog opens modally and receives only the new and newer entries.
                if (add.Count > 0)
                {
                    DesignManager DM = new DesignManager();
                    DM.DesignMangerMode = DesignManager.DesignMangerModes.Update;
                    DM.Designs = add;

                    DM.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Finds the first record with exactly this name and parses its Built; no match or a
        /// non-numeric Built gives 0.
        /// </summary>
        static long GetListBuilt(string name, List<DesignManagerData> list)
        {
            long res = 0;

            for (int i = 0; i < list.Count; i++)
            {
                res = 0;
                if (name == list[i].Name)
                {

                    try
                    {
                        res = Convert.ToInt64(list[i].Built);
                    }
                    catch
                    {

                    }

                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Uses ordinal, case-sensitive string equality, so folder names that differ only in case
        /// count as different.
        /// </summary>
        static bool ListContainsName(string name, List<DesignManagerData> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (name == list[i].Name)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same lookup as the string overload, keyed on the record's Name.
        /// </summary>
        static bool ListContainsName(DesignManagerData data, List<DesignManagerData> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (data.Name == list[i].Name)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Each INI section name is a design name, with IsLoaded and Built keys under it.
        /// Convert.ToBoolean is unguarded, so a missing key gives false but other non-boolean text
        /// throws to the caller. Newer is never read, so loaded records keep it false.
        /// </summary>
        public static List<DesignManagerData> LoadDesignData()
        {
            List<DesignManagerData> data = new List<DesignManagerData>();
            IniParser iniP = new IniParser(Settings.DesignManagerFile);

            string[] sections = iniP.AllSections();

            for (int i = 0; i < sections.Length; i++)
            {
                DesignManagerData dmd = new DesignManagerData();
                dmd.Name = sections[i];
                dmd.IsLoaded = Convert.ToBoolean(iniP.GetSetting(sections[i], "IsLoaded"));
                dmd.Built = iniP.GetSetting(sections[i], "Built");

                data.Add(dmd);
            }

            return data;
        }

        /// <summary>
        /// Creates an empty file first so the parser has something to open. It then writes one
        /// section per record, with IsLoaded as True or False and Built as text; Newer is not
        /// written. Changes reach disk when SaveSettings runs.
        /// </summary>
        public static void SaveDesignData(List<DesignManagerData> data)
        {
            if (!File.Exists(Settings.DesignManagerFile))
            {
                File.WriteAllText(Settings.DesignManagerFile, "");
            }

            IniParser iniP = new IniParser(Settings.DesignManagerFile);

            for (int i = 0; i < data.Count; i++)
            {
                iniP.AddSetting(data[i].Name, "IsLoaded", data[i].IsLoaded.ToString());
                iniP.AddSetting(data[i].Name, "Built", data[i].Built.ToString());
            }

            iniP.SaveSettings();
        }
    }

    /// <summary>
    /// Describes one design folder: its folder name, its build number kept as text, whether it is
    /// loaded, and whether the designs folder holds a higher build than the saved one.
    /// </summary>
    public class DesignManagerData
    {
        string _name = "";
        bool _newer = false;
        bool _isloaded = false;
        string _built = "";

        public string Name { get { return _name; } set { _name = value; } }
        public bool Newer { get { return _newer; } set { _newer = value; } }
        public bool IsLoaded { get { return _isloaded; } set { _isloaded = value; } }
        public string Built { get { return _built; } set { _built = value; } }
    }
}
