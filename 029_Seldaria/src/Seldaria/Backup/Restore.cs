using System.ComponentModel;
using System.IO;

namespace Seldaria.Backup
{
    /// <summary>Restores a project folder.</summary>
    public class Restore : Component
    {
        /// <summary>Empties a folder and keeps it (it is made if it's missing).</summary>
        public void DeleteDirectory(string path)
        {
            DirectoryInfo dir = Directory.CreateDirectory(path);
            foreach (FileInfo file in dir.GetFiles())
            {
                file.Delete();
            }
            foreach (DirectoryInfo sub in dir.GetDirectories())
            {
                sub.Delete(true);
            }
        }
    }
}
