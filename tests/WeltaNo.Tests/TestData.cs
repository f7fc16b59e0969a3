using System;
using System.IO;

// Windows Forms under Mono runs one thread's controls at a time: the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WeltaNo.Tests
{
    /// <summary>
    /// Company data files for the tests: each call gives a new file in the temporary folder.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// Path of the repository's sample company file.
        /// </summary>
        public static string SamplePath
        {
            get
            {
                string Folder = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(Folder, "samples", "company.xml")))
                {
                    Folder = Path.GetDirectoryName(Folder.TrimEnd(Path.DirectorySeparatorChar));
                }
                return Path.Combine(Folder, "samples", "company.xml");
            }
        }

        /// <summary>
        /// A new file name that does not exist yet.
        /// </summary>
        public static string NewFileName()
        {
            return Path.Combine(Path.GetTempPath(), "weltano-" + Guid.NewGuid().ToString("N") + ".xml");
        }

        /// <summary>
        /// A temporary copy of the sample company.
        /// </summary>
        public static string CopyOfSample()
        {
            string FileName = NewFileName();
            File.Copy(SamplePath, FileName);
            return FileName;
        }

        /// <summary>
        /// A temporary company file holding the given XML (the inner part of the Company element).
        /// </summary>
        public static string Company(string Inner)
        {
            string FileName = NewFileName();
            File.WriteAllText(FileName, "<Company>" + Inner + "</Company>");
            return FileName;
        }
    }
}
