// Stand-in for the outside library ComponentAce ZipForge (zip archives): the members the program
// calls, handing the zip format on to System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace ComponentAce.Compression.Archiver
{
    /// <summary>Zip64 entries: System.IO.Compression reads them as they come.</summary>
    public enum Zip64Mode { Auto }

    public enum ProcessOperation { Extract }

    public enum ProgressPhase { Process }

    /// <summary>An archive that can't be opened or extracted; ErrorCode is the cause's HResult.</summary>
    public class ArchiverException : Exception
    {
        public ArchiverException(Exception cause) : base(cause.Message, cause)
        {
        }

        public int ErrorCode { get { return InnerException.HResult; } }
    }

    public abstract class ArchiverForgeBase : IDisposable
    {
        /// <summary>Progress of a whole operation in percent; setting cancel stops it.</summary>
        public delegate void OnOverallProgressDelegate(object sender, double progress, TimeSpan timeElapsed, TimeSpan timeLeft,
            ProcessOperation operation, ProgressPhase progressPhase, ref bool cancel);

        public event OnOverallProgressDelegate OnOverallProgress;
        public Zip64Mode Zip64Mode { get; set; }
        public string FileName { get; set; } = "";
        /// <summary>The folder the files are extracted into.</summary>
        public string BaseDir { get; set; } = "";

        ZipArchive archive;

        /// <summary>Opens FileName: FileMode.Open reads it, any other mode opens it for changes.</summary>
        public void OpenArchive(FileMode mode)
        {
            try
            {
                archive = ZipFile.Open(FileName, mode == FileMode.Open ? ZipArchiveMode.Read : ZipArchiveMode.Update);
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                throw new ArchiverException(e);
            }
        }

        /// <summary>Extracts the files whose names match the mask (* and ?) into BaseDir, overwriting.</summary>
        public void ExtractFiles(string mask)
        {
            string root = Path.GetFullPath(BaseDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Regex match = new Regex("^" + Regex.Escape(mask == "*.*" ? "*" : mask).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            long total = 0, done = 0;
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                total += entry.Length;
            }
            DateTime start = DateTime.Now;
            bool cancel = false;
            try
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string dest = Path.GetFullPath(root + entry.FullName);
                    if (!dest.StartsWith(root))
                    {
                        continue;
                    }
                    if (entry.Name == "")
                    {
                        Directory.CreateDirectory(dest);
                        continue;
                    }
                    if (!match.IsMatch(entry.Name))
                    {
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    entry.ExtractToFile(dest, true);
                    done += entry.Length;
                    TimeSpan elapsed = DateTime.Now - start;
                    OnOverallProgress?.Invoke(this, total > 0 ? done * 100.0 / total : 100, elapsed,
                        TimeSpan.FromTicks(done > 0 ? elapsed.Ticks * (total - done) / done : 0), ProcessOperation.Extract, ProgressPhase.Process, ref cancel);
                    if (cancel)
                    {
                        return;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                throw new ArchiverException(e);
            }
        }

        public void CloseArchive()
        {
            archive?.Dispose();
            archive = null;
        }

        public void Dispose()
        {
            CloseArchive();
        }
    }
}

namespace ComponentAce.Compression.ZipForge
{
    /// <summary>A zip archive.</summary>
    public class ZipForge : Archiver.ArchiverForgeBase
    {
    }
}
