/*
 * Locates the installed test folder as the parent of the test binaries' folder, and rebuilds its
 * Common folder from the copies shipped beside those binaries.
 */
namespace SolsaNor.TelCIO.Tests
{
    using System;
    using System.IO;

    /// <summary>
    /// Dossier installé des tests (build/TestRoot) : Common/ y est remis à neuf par chaque test
    /// </summary>
    public static class TestRoot
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Root = Path.GetFullPath(Path.Combine(Bin, ".."));
        public static readonly string Common = Path.Combine(Root, "Common");
        public static readonly string Planification = Path.Combine(Common, "Planification.config");

        public static void ResetCommon(string serviceUrl = "http://localhost:9")
        {
            Directory.CreateDirectory(Common);
            // Overwrite is allowed, so a plan left by an earlier test is replaced.
            File.Copy(Path.Combine(Bin, "Common", "Planification.config"), Planification, true);
            // Common.config is rewritten, not copied: each occurrence of the shipped local service
            // address becomes serviceUrl, so a test can point the code at its own server.
            File.WriteAllText(Path.Combine(Common, "Common.config"),
                File.ReadAllText(Path.Combine(Bin, "Common", "Common.config")).Replace("http://localhost:8750", serviceUrl));
        }
    }
}
