namespace TalveLin
{
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// The on-page navigation has nothing to edit: its editor only tells what the paragraph does,
    /// in the language of the user's interface where the plug-in has it (German otherwise).
    /// </summary>
    public class Editor : SentraComponents.InfoForm
    {
        public Editor()
        {
            string file = "./languages/" + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + ".ini";
            LangCtrl.LangCtrl lang = new LangCtrl.LangCtrl(File.Exists(file) ? file : "./languages/de.ini");
            Header = lang.GetMessages("_onpage");
            Message = lang.GetMessages("_onpageinfo");
            OK = lang.GetMessages("_ok");
        }
    }
}
