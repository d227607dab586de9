/*
 * Runs DialogWrapper's project workflow against real folders in the user's Personal folder. Each
 * modal dialog the workflow opens is answered by Answer. Wrapper writes a language file that fixes
 * the name proposed for a new project. The tests then create, open, save, copy and switch
 * projects, checking the files copied between each project folder and its working copy under
 * WorkPath. Answer must be called before the method that shows the dialog, because ShowDialog does
 * not return until the dialog closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HandleProject;
using Xunit;

namespace Tests
{
    public class HandleProjectTests
    {
        static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        // Answers the next open dialog of type T: selects its first list row, clicks the button `button`.
        static void Answer<T>(string button)
        {
            // The WinForms timer ticks on the UI thread, so it also fires inside the dialog's
            // modal message loop. It polls every 200 ms until a form of type T is open, then
            // disposes itself so it answers only once.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!(f is T)) continue;
                    t.Dispose();
                    // Row 0 of every non-empty ListView is selected. Then the named button,
                    // searched by control Name through the whole form, is clicked.
                    foreach (ListView lv in f.Controls.OfType<ListView>().Where(lv => lv.Items.Count > 0)) lv.Items[0].Selected = true;
                    ((Button)f.Controls.Find(button, true)[0]).PerformClick();
                    return;
                }
            };
            t.Start();
        }

        static DialogWrapper Wrapper(string name)
        {
            string lang = Path.Combine(Home, "genctrl.ini");
            // The tests expect the _new_project value to become the new project's folder name
            // under the projects folder in Home.
            File.WriteAllText(lang, "_new_project=" + name + "\r\n_saving=Saving\r\n");
            return new DialogWrapper { LanguageFile = lang, WorkPath = Path.Combine(Home, "work"), Recent = Path.Combine(Home, "recent.txt") };
        }

        [Fact]
        public void DialogWrapperCreatesOpensAndSavesAProjectFolder()
        {
            DialogWrapper dw = Wrapper("Site");
            Answer<NewPrj>("ok");
            Assert.True(dw.NewProject());
            string prj = dw.SelectedPath, page = Path.Combine(prj, "page.xml"), work = Path.Combine(dw.WorkPath, "Site", "page.xml");
            Assert.Equal(Path.Combine(Home, "Sentra.Projects", "Site"), prj.Replace('\\', '/'));
            Assert.True(dw.IsNewProject);
            File.WriteAllText(page, "v1");

            Assert.True(dw.OpenFromFile(prj));
            Assert.Equal("v1", File.ReadAllText(work));
            Assert.Equal(prj, File.ReadAllLines(dw.Recent)[0]);

            File.WriteAllText(work, "v2");
            dw.CurrProject = "Site";
            dw.Save();
            Assert.Equal("v2", File.ReadAllText(page));

            dw.SelectedPath = "";
            Answer<OpenPrj>("ok");
            Assert.True(dw.OpenProject());
            Assert.Equal(prj, dw.SelectedPath);
        }

        [Fact]
        public void SaveAsCopiesTheWorkingCopyAndOpeningAnotherSavesTheCurrentOne()
        {
            DialogWrapper dw = Wrapper("Shop");
            // Both answers wait at the same time, and each acts only on its own form type. The
            // NewPrj answer therefore fires only after "new" on the startup dialog opens NewPrj.
            Answer<Startup>("new");
            Answer<NewPrj>("ok");
            Assert.True(dw.Startup());
            Assert.True(dw.IsNewProject);
            string shop = dw.SelectedPath;
            dw.OpenFromFile(shop);
            File.WriteAllText(Path.Combine(dw.WorkPath, "Shop", "page.xml"), "edited");

            dw.CurrProject = "Shop";
            dw.CurrProjectPath = shop;
            Answer<SaveAsPrj>("ok");
            Assert.True(dw.SaveAsProject());
            // Accepting the Save As dialog unchanged is expected to name the copy Shop 2 and copy
            // the edited working file into the new folder.
            Assert.Equal("Shop 2", dw.Project);
            Assert.Equal("edited", File.ReadAllText(Path.Combine(dw.SelectedPath, "page.xml")));

            // With SaveRequired set, opening another project asks ConfirmSave. Answering "yes"
            // must write the working copy back to the first project's folder and remove its lock
            // file.
            dw.SaveRequired = true;
            Answer<ConfirmSave>("yes");
            Assert.True(dw.OpenFromFile(dw.SelectedPath));
            Assert.Equal("edited", File.ReadAllText(Path.Combine(shop, "page.xml")));
            Assert.False(File.Exists(Path.Combine(shop, "lock")));

            // Answering Startup with ok opens the first listed project instead of creating one.
            // That project is expected to be Shop 2, the last one opened.
            Answer<Startup>("ok");
            Assert.True(dw.Startup());
            Assert.False(dw.IsNewProject);
            Assert.Equal("Shop 2", dw.Project);
        }
    }
}
