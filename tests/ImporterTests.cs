using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Importer;
using Ionic.Zip;
using Xunit;
using static Tests.TestArchive;

namespace Tests
{
    /// <summary>The importer's jobs, on small archives written by TestArchive.</summary>
    public class ImporterTests
    {
        static readonly string[] SummaryRow1 = { "1", "seq1", "productive", "Homsap TRBV20-1*01 F", "Homsap TRBJ2-1*01 F", "Homsap TRBD1*01 F", "13", "", "ntcasslgqayeqyf" };
        static readonly string[] AminoAcidRow1 = { "1", "seq1", "productive", "Homsap TRBV20-1*01 F", "CASSLGQAYEQYF", "SGHNS", "FNNNVP" };

        // Reduced load: (file, gapped, receptor) and (file, gapped, int) read the summary and one
        // amino acid table into fixed columns; (file, code) reads the gapped amino acid table only.
        [Theory]
        [InlineData("receptor", true)]
        [InlineData("option", false)]
        [InlineData("code", true)]
        public void LoadsOneArchiveReduced(string variant, bool gapped)
        {
            string file = Sample("reduced");
            LoadIMGTFiles loader = variant == "receptor" ? new LoadIMGTFiles(file, gapped, "TRB")
                : variant == "option" ? new LoadIMGTFiles(file, gapped, 1) : new LoadIMGTFiles(file, "any");

            MySequenceData aminoAcids = gapped ? loader.gappedAAData : loader.ungappedAAData;
            Assert.Null(gapped ? loader.ungappedAAData : loader.gappedAAData);
            Assert.Equal(AminoAcidRow1, aminoAcids.summaryData.Single().data[1]);
            if (variant == "code")
                Assert.Null(loader.mySequenceData);
            else
                Assert.Equal(SummaryRow1, loader.mySequenceData.summaryData.Single().data[1]);
            Assert.Equal(variant == "receptor" ? "TRB" : null, loader.receptorCell);
        }

        // Whole load: every row with all its cells; gapped picks the gapped amino acid table,
        // otherwise the ungapped nucleotide and amino acid tables.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LoadsOneArchiveWhole(bool gapped)
        {
            var loader = new LoadIMGTFiles(Sample("whole"), gapped);

            string[] summary = loader.mySequenceData.summaryData.Single().data[1];
            Assert.Equal(30, summary.Length);
            Assert.Equal(new[] { "1", "seq1", "productive", "Homsap TRBV20-1*01 F" }, summary.Take(4));
            Assert.Equal("ntcasslgqayeqyf", summary[28]);
            Assert.Equal("CASSLGQAYEQYF", (gapped ? loader.gappedAAData : loader.ungappedAAData).summaryData.Single().data[1][14]);
            Assert.Null(gapped ? loader.ungappedAAData : loader.gappedAAData);
            if (gapped)
                Assert.Null(loader.ungappedData);
            else
                Assert.Equal("ntcasslgqayeqyf", loader.ungappedData.summaryData.Single().data[1][14]);
        }

        // Merge: an entry name is read from every archive of the list, one table per archive, in
        // list order, rows kept whole; a name the archives share is read once.
        [Fact]
        public void MergesArchivesWithSharedEntryNames()
        {
            string a = Write("mergeA", "run", S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSA"), new Seq { Functionality = "No result" });
            string b = Write("mergeB", "run", S("unproductive", "TRBV5-1*01", "TRBJ1-1*01", "CASSB"));

            var loader = new LoadIMGTFiles(new List<string> { a, b }, true);

            Assert.Single(loader.mySequenceDataMerger);
            Assert.Single(loader.gappedDataMerger);
            List<MySequence> summaries = loader.mySequenceDataMerger[0].summaryData;
            Assert.Equal(new[] { "Functionality", "productive", "No result" }, summaries[0].data.Select(r => r[2]));
            Assert.Equal(new[] { "Functionality", "unproductive" }, summaries[1].data.Select(r => r[2]));
            Assert.Equal(2, summaries.Count);
            Assert.Equal(new[] { "ntcassa", "ntcassb" }, loader.gappedDataMerger[0].summaryData.Select(t => t.data[1][14]));
            Assert.Empty(loader.ungappedDataMerger);
        }

        // Preview: the start of the chosen entry, at most 4000 bytes.
        [Fact]
        public void PreviewsAnEntry()
        {
            string file = Write("preview", Enumerable.Range(0, 100).Select(i => S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASS" + i)).ToArray());
            var entry = new MemoryStream();
            using (ZipFile zip = ZipFile.Read(file))
                zip["1_Summary_preview.txt"].Extract(entry);

            string preview = new LoadIMGTFiles(file, true).extractLinesSelectedFile("1_Summary_preview.txt");

            Assert.True(entry.Length > 4000);
            Assert.Equal(Encoding.UTF8.GetString(entry.ToArray(), 0, 4000), preview);
        }

        // Entry list: the names of the archive's entries, in archive order.
        [Fact]
        public void ListsEntries()
        {
            var loader = new LoadIMGTFiles(Sample("entries"), true);

            Assert.Equal(new[] { "1_Summary_entries.txt", "2_IMGT-gapped-nt-sequences_entries.txt", "3_Nt-sequences_entries.txt", "4_IMGT-gapped-AA-sequences_entries.txt", "5_AA-sequences_entries.txt" },
                loader.extractCompressedFileIonic(loader.fileName));
        }

        // "No result" rows: the reduced readers leave them out and count them; the whole reader
        // keeps them as rows and counts nothing.
        [Fact]
        public void NoResultRowsAreCountedByReducedReadersAndKeptByWholeReader()
        {
            string file = Sample("noresult");
            var reduced = new LoadIMGTFiles(file, true, "TRB");
            var whole = new LoadIMGTFiles(file, true);

            string[] classified = { "Functionality", "productive", "productive (see comment)", "productive", "unproductive", "unknown" };
            Assert.Equal(classified, reduced.mySequenceData.summaryData.Single().data.Select(r => r[2]));
            Assert.Equal(classified, reduced.gappedAAData.summaryData.Single().data.Select(r => r[2]));
            Assert.Equal(1, reduced.counterSummaryNoResult);
            Assert.Equal(1, reduced.counterGappedNoResult);
            Assert.Equal(classified.Concat(new[] { "No result" }), whole.mySequenceData.summaryData.Single().data.Select(r => r[2]));
            Assert.Equal(classified.Concat(new[] { "No result" }), whole.gappedAAData.summaryData.Single().data.Select(r => r[2]));
            Assert.Equal(0, whole.counterSummaryNoResult);
        }
    }
}
