using System;
using System.IO;

namespace VisualTemplateDesigner
{
    /// <summary>
    /// The program's folders as the data objects read them; each ends with a separator.
    /// MyProjectWorkPath is the work folder of the open project, set by the program that opens it.
    /// </summary>
    public static class Settings
    {
        public static string MyExePath = AppDomain.CurrentDomain.BaseDirectory;
        public static string MyDocsFolder = DataObjects.ProgramPathes.MyDocsFolder;
        public static string MyProjectWorkPath = "";
    }

    namespace InternClasses.Instances
    {
    }
}
