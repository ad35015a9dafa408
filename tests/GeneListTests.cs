/*
 * Tests of the gene-list download against a local gene-table server. GeneServer is an xUnit class
 * fixture, so it is built once before GeneListTests runs and disposed after its tests. It either
 * keeps the URL already in IMGT_GENE_TABLE_URL or starts server.py and stores its URL there. The
 * tests then run GeneAllelDownload directly or through the Settings menu. They check the per-group
 * gene and allele files and the combination universe built from the lists in the current folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analyzer;
using Analyzer.Graphical_Analyzer;
using Analyzer.Sequence_Detail_Analyzer;
using Importer;
using Transplant.GUI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The stand-in gene-table server: the one IMGT_GENE_TABLE_URL already names (as .ci/run
    /// starts it), or else one started here on a free port and named in that setting before
    /// GeneAllelDownload first reads it; stopped after the class's tests.
    /// </summary>
    public class GeneServer : IDisposable
    {
        private readonly Process server;

        public GeneServer()
        {
            // With the variable already set, no process starts and server stays null, which the
            // null check in Dispose relies on.
            if (Environment.GetEnvironmentVariable("IMGT_GENE_TABLE_URL") != null) return;
            // Starting at the folder of the test binaries, the loop below climbs one parent at a
            // time until it finds stubs/GeneServer/server.py. That folder becomes the working
            // directory for the relative script path.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "GeneServer", "server.py"))) root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            // Port 0 lets the operating system pick a free port, so the URL is known only from
            // what the server prints.
            server = Process.Start(new ProcessStartInfo("python3", "stubs/GeneServer/server.py --port 0") { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Standard error is read asynchronously and discarded, so the child is not left
            // writing into an unread pipe.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            // Blocks until the server prints its first line; the last space-separated word of that
            // line is taken as the URL.
            Environment.SetEnvironmentVariable("IMGT_GENE_TABLE_URL", server.StandardOutput.ReadLine().Split(' ').Last());
        }

        public void Dispose()
        {
            if (server != null) server.Kill();
        }
    }

    public class GeneListTests : IClassFixture<GeneServer>
    {
        private static string Current
        {
            get { return TestArchive.Output + "current" + Path.DirectorySeparatorChar; }
        }

        [Fact]
        public void Download_writes_the_genes_and_the_alleles_of_each_group_one_a_line()
        {
            string folder = Path.Combine(TestArchive.Folder, "genelists") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            // The constructor does the download itself. For each group that names something, it
            // writes <group>.txt with the genes and <group>Allele.txt with the alleles, one per
            // line.
            new GeneAllelDownload(new List<string> { "TRBD", "IGHJ", "TRAV" }, folder);

            Assert.Equal(new[] { "TRBD1", "TRBD2" }, File.ReadAllLines(folder + "TRBD.txt"));
            Assert.Equal(new[] { "TRBD1*01", "TRBD2*01", "TRBD2*02" }, File.ReadAllLines(folder + "TRBDAllele.txt"));
            Assert.Equal(new[] { "IGHJ1", "IGHJ2", "IGHJ3", "IGHJ4", "IGHJ5", "IGHJ6" }, File.ReadAllLines(folder + "IGHJ.txt"));
            Assert.Equal(10, File.ReadAllLines(folder + "IGHJAllele.txt").Length);
            // A group whose page names nothing gets no file.
            Assert.False(File.Exists(folder + "TRAV.txt"));
        }

        /// <summary>
        /// The histogram's universe, as the V(D)J view builds it: every combination of the
        /// downloaded lists, holding the keys that the archive's counts use.
        /// </summary>
        [Theory]
        [InlineData("gen", "VJ", 32 * 13, "V20-1 J2-1")]
        [InlineData("allel", "VDJ", 37 * 3 * 14, "V5-1*02 D2*02 J2-7*01")]
        public void The_combination_universe_is_built_from_the_downloaded_lists(string gen, string combination, int count, string key)
        {
            new GeneAllelDownload(new List<string> { "TRBV", "TRBD", "TRBJ" }, Current);

            // gen chooses gene or allele lists and combination chooses VJ or VDJ. The expected
            // count is the product of the list lengths. Every key starts at zero, so key is
            // checked for both presence and a zero count.
            Dictionary<string, int> universe = new GenCombinationGenerator("TRB", gen, combination).combinationsMaximum;
            Assert.Equal(count, universe.Count);
            Assert.Equal(0, universe[key]);
            // Counts the productive sequences of the sample archive with the same settings. The
            // subset check requires every counted key to exist in the universe.
            Dictionary<string, int> counted = new VDJBasics(new LoadIMGTFiles(TestArchive.Sample(), true), "productive", gen, combination, false).genAllelInfo.vdjCombinationInformation;
            Assert.NotEmpty(counted);
            Assert.Subset(new HashSet<string>(universe.Keys), new HashSet<string>(counted.Keys));
        }

        [Fact]
        public void Settings_Update_IMGT_Gene_Lists_fills_the_current_folder()
        {
            // Six groups with two files each gives twelve names. They are deleted first, so
            // finding them afterwards proves that the menu wrote them.
            string[] written = new[] { "TRBV", "TRBD", "TRBJ", "IGHV", "IGHD", "IGHJ" }.SelectMany(g => new[] { g + ".txt", g + "Allele.txt" }).ToArray();
            foreach (string file in written) File.Delete(Current + file);

            using (MainWindow main = new MainWindow())
            {
                main.Show();
                // Answers the message box that the update shows; Ui.Messages records its text.
                Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Field<ToolStripMenuItem>(main, "updateGeneListsToolStripMenuItem").PerformClick();

                Assert.Equal("The IMGT gene lists are updated.", Ui.Messages.Last());
                Assert.All(written, file => Assert.True(File.Exists(Current + file), file));
                Assert.Equal(13, File.ReadAllLines(Current + "TRBJ.txt").Length);
                // The wait cursor must be back to Default once the download has ended.
                Assert.Equal(Cursors.Default, main.Cursor);
            }
        }
    }
}
