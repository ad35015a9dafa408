using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Forms_Transplant.GUI_Forms;
using Ionic.Zip;

namespace Tests
{
    /// <summary>
    /// One sequence of a test archive. Gene cells are written the way IMGT writes them, e.g.
    /// "Homsap TRBV20-1*01 F"; a functionality of "No result" leaves every other cell empty.
    /// </summary>
    public class Seq
    {
        public string Functionality = "productive";
        public string V = "TRBV20-1*01";
        public string J = "TRBJ2-1*01";
        public string D = "TRBD1*01";
        public string Cdr1 = "SGHNS";
        public string Cdr2 = "FNNNVP";
        public string Cdr3 = "CASSLGQAYEQYF";
        public string Nt = "acgtacgtacgt";
    }

    /// <summary>
    /// Writes small IMGT/HighV-QUEST-like archives: a summary table, the gapped and ungapped
    /// nucleotide tables and the gapped and ungapped amino acid tables, with the column positions
    /// the project's readers use.
    /// </summary>
    public static class TestArchive
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "imex-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
        private static string output;

        /// <summary>
        /// Points FilePath.txt at a fresh output folder for this test run (restoring or removing
        /// it, and removing the run's folder, at the end) and makes the folders the analyses write
        /// to.
        /// </summary>
        public static string Output
        {
            get
            {
                lock (Folder)
                {
                    if (output == null)
                    {
                        output = Path.Combine(Folder, "output") + Path.DirectorySeparatorChar;
                        Directory.CreateDirectory(Path.GetDirectoryName(Utilities.settingsFile));
                        string previous = File.Exists(Utilities.settingsFile) ? File.ReadAllText(Utilities.settingsFile) : null;
                        // The tests run in an application domain of their own, unloaded at the end.
                        AppDomain.CurrentDomain.DomainUnload += (s, e) =>
                        {
                            if (previous != null) File.WriteAllText(Utilities.settingsFile, previous);
                            else File.Delete(Utilities.settingsFile);
                            Directory.Delete(Folder, true);
                        };
                        File.WriteAllText(Utilities.settingsFile, output + Environment.NewLine);
                        new Utilities().setFolderStructure(output);
                    }
                    return output;
                }
            }
        }

        public static Seq S(string functionality, string v, string j, string cdr3, string nt = null)
        {
            return new Seq { Functionality = functionality, V = v, J = j, Cdr3 = cdr3, Nt = nt ?? "nt" + cdr3.ToLower() };
        }

        private static string Gene(string g)
        {
            return g == "" ? "" : "Homsap " + g + " F";
        }

        private static string Table(string[] header, IList<Seq> seqs, Func<Seq, int, string[]> row)
        {
            StringBuilder text = new StringBuilder(string.Join("\t", header) + "\n");
            for (int i = 0; i < seqs.Count; i++)
            {
                text.Append(string.Join("\t", row(seqs[i], i + 1)) + "\n");
            }
            return text.ToString();
        }

        private static string[] Columns(int count, Dictionary<int, string> cells)
        {
            return Enumerable.Range(0, count).Select(c => cells.ContainsKey(c) ? cells[c] : "").ToArray();
        }

        private static string Summary(IList<Seq> seqs)
        {
            var names = new Dictionary<int, string> { { 0, "Sequence number" }, { 1, "Sequence ID" }, { 2, "Functionality" }, { 3, "V-GENE and allele" }, { 9, "J-GENE and allele" }, { 13, "D-GENE and allele" }, { 17, "CDR3-IMGT length" }, { 23, "Functionality comment" }, { 28, "Sequence" } };
            string[] header = Enumerable.Range(0, 30).Select(c => names.ContainsKey(c) ? names[c] : "Field " + c).ToArray();
            return Table(header, seqs, (s, n) => s.Functionality == "No result"
                ? Columns(30, new Dictionary<int, string> { { 0, n.ToString() }, { 1, "seq" + n }, { 2, "No result" } })
                : Columns(30, new Dictionary<int, string> { { 0, n.ToString() }, { 1, "seq" + n }, { 2, s.Functionality }, { 3, Gene(s.V) }, { 9, Gene(s.J) }, { 13, Gene(s.D) }, { 17, s.Cdr3.Length.ToString() }, { 23, "" }, { 28, s.Nt } }));
        }

        private static string Regions(IList<Seq> seqs, bool aminoAcids)
        {
            var names = new Dictionary<int, string> { { 0, "Sequence number" }, { 1, "Sequence ID" }, { 2, "Functionality" }, { 3, "V-GENE and allele" }, { 4, "J-GENE and allele" }, { 5, "D-GENE and allele" }, { 10, "CDR1-IMGT" }, { 12, "CDR2-IMGT" }, { 14, "CDR3-IMGT" } };
            string[] header = Enumerable.Range(0, 16).Select(c => names.ContainsKey(c) ? names[c] : "Field " + c).ToArray();
            return Table(header, seqs, (s, n) => s.Functionality == "No result"
                ? Columns(16, new Dictionary<int, string> { { 0, n.ToString() }, { 1, "seq" + n }, { 2, "No result" } })
                : Columns(16, new Dictionary<int, string> { { 0, n.ToString() }, { 1, "seq" + n }, { 2, s.Functionality }, { 3, Gene(s.V) }, { 4, Gene(s.J) }, { 5, Gene(s.D) }, { 10, aminoAcids ? s.Cdr1 : s.Cdr1.ToLower() }, { 12, aminoAcids ? s.Cdr2 : s.Cdr2.ToLower() }, { 14, aminoAcids ? s.Cdr3 : s.Nt } }));
        }

        /// <summary>
        /// Writes name.zip into the run's temp folder and returns its path; its entries are named
        /// after the archive.
        /// </summary>
        public static string Write(string name, params Seq[] seqs)
        {
            return Write(name, name, seqs);
        }

        /// <summary>
        /// Writes name.zip with entries such as "1_Summary_" + entries + ".txt"; archives of one
        /// run share their entry names, which is what merging needs.
        /// </summary>
        public static string Write(string name, string entries, params Seq[] seqs)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name + ".zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("1_Summary_" + entries + ".txt", Summary(seqs));
                zip.AddEntry("2_IMGT-gapped-nt-sequences_" + entries + ".txt", Regions(seqs, false));
                zip.AddEntry("3_Nt-sequences_" + entries + ".txt", Regions(seqs, false));
                zip.AddEntry("4_IMGT-gapped-AA-sequences_" + entries + ".txt", Regions(seqs, true));
                zip.AddEntry("5_AA-sequences_" + entries + ".txt", Regions(seqs, true));
                zip.Save(path);
            }
            return path;
        }

        /// <summary>
        /// A small TRB sample: three productive sequences of two CDR3 clonotypes, one unproductive,
        /// one unknown and one without result.
        /// </summary>
        public static string Sample(string name = "sample")
        {
            return Write(name,
                S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSLGQAYEQYF"),
                S("productive (see comment)", "TRBV20-1*01", "TRBJ2-1*01", "CASSLGQAYEQYF"),
                S("productive", "TRBV5-1*01", "TRBJ1-1*01", "CASSPDRGNTEAFF"),
                S("unproductive", "TRBV5-1*02", "TRBJ2-1*01", "CASSQETQYF"),
                S("unknown", "TRBV20-1*01", "TRBJ1-1*01", "CSARDRTGNGYTF"),
                new Seq { Functionality = "No result" });
        }
    }
}
