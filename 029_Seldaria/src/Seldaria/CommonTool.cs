/*
 * Compares two directory trees by names only, not by file contents or sizes. At each level the
 * entry counts must match, every file name in the first tree must appear in the second, and each
 * subdirectory must exist in the second and compare equal recursively.
 */
namespace Seldaria
{
    using System;
    using System.IO;

    public class CommonTool
    {
        public bool DirectoriesEqual(String path1, String path2)
        {
            // The loops below only walk path1, so this count check is what catches extra entries
            // in path2.
            if (Directory.GetFileSystemEntries(path1).Length != Directory.GetFileSystemEntries(path2).Length)
            {
                return false;
            }

            String[] files = Directory.GetFiles(path1);
            foreach (string file in files)
            {
                if (Directory.GetFiles(path2, Path.GetFileName(file)).Length <= 0)
                {
                    return false;
                }
            }

            String[] dirs = Directory.GetDirectories(path1);
            foreach (string dir in dirs)
            {
                String name = Path.GetFileName(dir);
                String path = Path.Combine(path2, name);

                if (!Directory.Exists(path))
                {
                    return false;
                }

                if (!DirectoriesEqual(Path.Combine(path1, name), path))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
