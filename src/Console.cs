using System;
using System.Diagnostics;
using System.IO;

namespace DjvuBookmarker
{
    /// <summary>
    /// Runs DjVuLibre's command-line tools: djvused reads and writes the outline and the page
    /// count, ddjvu renders a page to TIFF in a temporary folder of this process.
    /// </summary>
    static class Console
    {
        private static string _tempDir = Path.Combine(Path.GetTempPath(), "DjvuBookmarker" + Process.GetCurrentProcess().Id);

        /// <summary>
        /// Ends with a directory separator, so callers append file names directly.
        /// </summary>
        public static string GetAppDataDir()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DjvuBookmarker") + Path.DirectorySeparatorChar;
        }

        public static void CreateTempDir()
        {
            Directory.CreateDirectory(_tempDir);
        }

        public static void DeleteTempDir()
        {
            Directory.Delete(_tempDir, true);
        }

        public static void ClearAllTiff()
        {
            foreach (string file in Directory.GetFiles(_tempDir, "*.tif"))
                File.Delete(file);
        }

        /// <summary>
        /// Writes the outline as djvused prints it to a .dsed file in the app data folder and
        /// returns its path, or "" when the document has no outline.
        /// </summary>
        public static string ExtractBookmarks(string djvuFile)
        {
            string outline = Run("djvused", Quote(djvuFile) + " -e print-outline");
            if (string.IsNullOrWhiteSpace(outline))
                return "";
            string dsedFile = GetAppDataDir() + "outline.dsed";
            File.WriteAllText(dsedFile, outline);
            return dsedFile;
        }

        /// <summary>
        /// The outline file name is quoted inside the djvused command, where a backslash would be
        /// read as an escape, so Windows paths pass with forward slashes.
        /// </summary>
        public static void EmbedDjvu(string djvuFile, string dsedFile)
        {
            Run("djvused", Quote(djvuFile) + " -e " + Quote("set-outline \\\"" + dsedFile.Replace('\\', '/') + "\\\"") + " -s");
        }

        public static string GetDjvuPagesCount(string djvuFile)
        {
            return Run("djvused", Quote(djvuFile) + " -e n").Trim();
        }

        /// <summary>
        /// Renders page (1-based) to a TIFF in the temporary folder; returns its path, or "" when
        /// ddjvu fails.
        /// </summary>
        public static string GetTifPage(string djvuFile, int page)
        {
            string tifFile = Path.Combine(_tempDir, page + ".tif");
            if (Run("ddjvu", "-format=tiff -page=" + page + " " + Quote(djvuFile) + " " + Quote(tifFile)) == null)
                return "";
            return tifFile;
        }

        public static void DeleteDsedFile(string dsedFile)
        {
            File.Delete(dsedFile);
        }

        private static string Quote(string s)
        {
            return "\"" + s + "\"";
        }

        /// <summary>
        /// Waits for the tool to exit and returns what it printed, or null when it failed.
        /// </summary>
        private static string Run(string tool, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(tool, arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode == 0 ? output : null;
            }
        }
    }
}
