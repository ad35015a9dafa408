using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Analyzer;
using Analyzer.Evolution_Strategy;
using Analyzer.Graphical_Analyzer;
using Analyzer.Sequence_Detail_Analyzer;
using Importer;
using Xunit;
using static Tests.TestArchive;

namespace Tests
{
    /// <summary>The analyses' jobs, on small archives written by TestArchive.</summary>
    public class AnalyzerTests : IDisposable
    {
        readonly CultureInfo culture = CultureInfo.CurrentCulture;
        // A diversity curve: y = 300 (1 - e^(-0.002 x)) + 0.02 x, rounded.
        static readonly double[] CurveX = { 0, 200, 400, 600, 800, 1000, 1200, 1400, 1600, 1800, 2000 };
        static readonly double[] CurveY = { 0, 103, 173, 222, 255, 279, 297, 310, 320, 328, 335 };

        public AnalyzerTests()
        {
            // Number formats and list separators in the written files follow the culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose() => CultureInfo.CurrentCulture = culture;

        static string Keys(List<Dictionary<string, SequenceAnalyzer.CloneList>> clones)
        {
            return string.Join(", ", clones.Single().Select(c => c.Key + ":" + c.Value.cloneCounter));
        }

        static LoadIMGTFiles Whole(string archive)
        {
            _ = Output; // the analyses that print reports read FilePath.txt
            return new LoadIMGTFiles(archive, true) { patientID = Path.GetFileName(archive) };
        }

        static int RunAnalyzer(string arguments, out string error)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Analyzer.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                process.StandardOutput.ReadToEnd();
                error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        // Console start: `Analyzer <archive>` loads and selects clones; without an argument it
        // fails on args[0].
        [Fact]
        public void ConsoleStartRunsOnAnArchive()
        {
            Assert.Equal(0, RunAnalyzer("\"" + Sample("console") + "\"", out string error));
            Assert.Equal("", error);
            Assert.NotEqual(0, RunAnalyzer("", out error));
            Assert.Contains("IndexOutOfRangeException", error);
        }

        // Sequence basics: counts per functionality, shares, clonotypes and gene usage lists.
        [Fact]
        public void CountsSequenceBasics()
        {
            SequenceBasics basics = new SequenceAnalyzer(Whole(Sample("basics")), true).basicInformation;

            Assert.Equal(new[] { 3, 1, 1, 1, 5 }, new[] { basics.productiveSequences, basics.nonproductiveSequences, basics.unknownSequences, basics.noResultSequences, basics.totalSequences });
            Assert.Equal(60, basics.perProdSeq, 9);
            Assert.Equal(new[] { 2, 1, 1 }, new[] { basics.clonotypesFunctional, basics.clonotypesUnFunctional, basics.clonotypesUnknown });
            Assert.Equal(2 / 3.0, basics.diversityFunctional, 9);
            Assert.Equal(new[] { "V20-1\t3\t60", "V5-1\t2\t40" }, basics.vGenList);
            Assert.Equal(new[] { "J2-1\t3\t60", "J1-1\t2\t40" }, basics.jGenList);
            Assert.Equal(new[] { "D1\t5\t100" }, basics.dGenList);
        }

        // Clone report files: results/<patient before the first dot>/<patient>-CDR3quantities.csv
        // and -Basics.csv. The sample has 5 classified sequences and 1 without result.
        // A folder of the patient's name in the working directory does not stand for the report's.
        [Fact]
        public void WritesCloneReportFiles()
        {
            LoadIMGTFiles loader = Whole(Sample("report"));
            Directory.CreateDirectory("report");
            try
            {
                new SequenceAnalyzer(loader, true, true, true);
            }
            finally
            {
                Directory.Delete("report");
            }

            string prefix = Output + "results/report/report.zip";
            Assert.Equal(new[] { "Sequence;Count;Percentage(#ofClones/totalNumberOfClones*100)", "CASSLGQAYEQYF;2;40", "CASSPDRGNTEAFF;1;20", "CASSQETQYF;1;20", "CSARDRTGNGYTF;1;20" },
                File.ReadAllLines(prefix + "-CDR3quantities.csv"));
            string[] basics = File.ReadAllLines(prefix + "-Basics.csv");
            Assert.Equal(string.Join("\n",
                "Number of clonotypes: 4",
                "Total number of clones: 5",
                "Total number of sequences in data sample (with list of no result sequences): 6",
                "Total number of sequences in data sample (excluded list of no result sequences): 5",
                "Total number of functional sequences: 3",
                "Total number of non-functional sequences: 1",
                "Total number of unknown sequences: 1",
                "Total number of no result sequences: 1"), string.Join("\n", basics.Take(8)));
            Assert.StartsWith("Percentage of no result sequences (based total number of sequences): 16.66", basics[8]);
            Assert.Equal("Diversity (old value): 1.25", basics[9]);
        }

        // Clone selection: clonotype counts per functionality, the CDR clones of one functionality,
        // and the diversity clones of VJ keys.
        [Fact]
        public void SelectsClones()
        {
            LoadIMGTFiles loader = Whole(Sample("clones"));
            var analyzer = new SequenceAnalyzer(loader, true, "CDR1", "clone", "PRODUCTIVE");
            SequenceBasics basics = analyzer.basicInformation;

            Assert.Equal(new[] { 2, 1, 1, 2, 1, 1 }, new[] { basics.clonotypesFunctional, basics.clonotypesUnFunctional, basics.clonotypesUnknown, basics.clonotypesFunctionalAll, basics.clonotypesUnFunctionalAll, basics.clonotypesUnknownAll });
            Assert.Equal("SGHNS:3", Keys(basics.clonesList));
            Assert.Equal("V20-1 J2-1:2, V5-1 J1-1:1", Keys(analyzer.createDiversityClones(loader.mySequenceData, true, "VJ", "PRODUCTIVE")));
        }

        // V(D)J combination counts: every row with genes, whatever its functionality.
        [Fact]
        public void CountsVdjCombinations()
        {
            GenAllelInfo info = new VDJBasics(Whole(Sample("vdj")), "all", "gen", "VJ").genAllelInfo;

            Assert.Equal(new Dictionary<string, int> { { "V20-1 J2-1", 2 }, { "V5-1 J1-1", 1 }, { "V5-1 J2-1", 1 }, { "V20-1 J1-1", 1 } }, info.vdjCombinationInformation);
            Assert.Equal(new[] { "seq1", "seq3", "seq4", "seq5" }, info.identity);
            Assert.Equal(6, info.totalNumberOfSequences);
        }

        // Combination universe: every pairing of the gene list names, each at 0, keyed like the
        // counts.
        [Fact]
        public void BuildsCombinationUniverseFromGeneLists()
        {
            string current = Output + "current" + Path.DirectorySeparatorChar;
            File.WriteAllLines(current + "TRBV.txt", new[] { "TRBV20-1", "TRBV5-1" });
            File.WriteAllLines(current + "TRBJ.txt", new[] { "TRBJ2-1", "TRBJ1-1" });
            File.WriteAllLines(current + "TRBD.txt", new[] { "TRBD1" });
            File.WriteAllLines(current + "TRBVAllele.txt", new[] { "TRBV20-1*01" });
            File.WriteAllLines(current + "TRBJAllele.txt", new[] { "TRBJ2-1*01" });

            Dictionary<string, int> vj = new GenCombinationGenerator("TRB", "gen", "VJ").combinationsMaximum;
            Assert.Equal(new[] { "V20-1 J2-1", "V20-1 J1-1", "V5-1 J2-1", "V5-1 J1-1" }, vj.Keys);
            Assert.All(vj.Values, count => Assert.Equal(0, count));
            Assert.Equal(new[] { "V20-1 D1 J2-1", "V20-1 D1 J1-1", "V5-1 D1 J2-1", "V5-1 D1 J1-1" }, new GenCombinationGenerator("TRB", "gen", "VDJ").combinationsMaximum.Keys);
            Assert.Equal(new[] { "V20-1*01 J2-1*01" }, new GenCombinationGenerator("TRB", "allel", "VJ").combinationsMaximum.Keys);
            Assert.Subset(new HashSet<string>(vj.Keys), new HashSet<string>(new VDJBasics(Whole(Sample("universe")), "all", "gen", "VJ").genAllelInfo.vdjCombinationInformation.Keys));
        }

        // Diversity fit (EvolutionStrategy): the fitted candidate explains at least half of the
        // points' spread around their mean. The step size shrinks once few mutants beat their
        // parent; every mutant inherits the offset y0, the first point's value.
        [Fact]
        public void EvolutionStrategyFitsDiversityCurve()
        {
            List<DataPoint> points = CurveX.Select((x, i) => new DataPoint(x, CurveY[i])).ToList();

            var strategy = new EvolutionStrategy(points) { randomGenerator = new Random(1) };
            SolutionCandidate best = strategy.doOptimization();

            double mean = CurveY.Average();
            double spread = CurveY.Sum(y => (y - mean) * (y - mean));
            Assert.True(best.quality < spread / 2, "squared error " + best.quality + " of a spread of " + spread);
            Assert.True(strategy.sigma < 0.5, "step size " + strategy.sigma);
            Assert.Equal(CurveY[1], new EvolutionStrategy(points.Skip(1).ToList()).doOptimization().y0);
        }

        // Diversity fit (ESCalculation): mu solutions, best first, no worse than the starting
        // parameters; Solution.Export and Logger write them out.
        [Fact]
        public void EsCalculationFitsExportsAndLogs()
        {
            var problem = new Problem(CurveX.ToList(), CurveY.ToList());
            var start = new Solution();
            start.Evaluate(problem);
            _ = Output; // it makes the folder diversity/fit in the output folder
            List<Solution> solutions = new ESCalculation(problem, "fit.txt").performEvolutionStrategy();

            Assert.Equal(20, solutions.Count);
            Assert.Equal(solutions.Select(s => s.quality).OrderBy(q => q), solutions.Select(s => s.quality));
            Assert.True(solutions[0].quality < 100 && solutions[0].quality < start.quality, solutions[0].ToString());

            string export = Path.Combine(Folder, "fit-solution.txt");
            solutions[0].Export(export);
            string[] lines = File.ReadAllLines(export);
            Assert.Equal(new[] { "y = a * (1 - Math.Exp(-b * x)) + k * x + d", "", "a = " + solutions[0].a }, lines.Take(3));
            Assert.Equal("\ty (orig)\ty (estd)", lines[10]);
            Assert.Equal(11 + CurveX.Length, lines.Length);
            Assert.StartsWith("2000\t335\t", lines.Last());

            var logger = new Logger(true);
            logger.Log("best: ");
            logger.LogLine(solutions[0].ToString());
            string log = Path.Combine(Folder, "fit-log.txt");
            logger.WriteToFile(log);
            Assert.Equal("best: " + solutions[0] + Environment.NewLine, File.ReadAllText(log));
        }

        // A Problem read from a points file (x and y a line) is fitted like one from lists, and
        // the fit makes its diversity folder even when the working directory holds that name.
        [Fact]
        public void EsCalculationFitsPointsReadFromAFile()
        {
            string points = Path.Combine(Folder, "points.txt");
            Directory.CreateDirectory(Folder);
            File.WriteAllLines(points, CurveX.Select((x, i) => x + "\t" + CurveY[i]));
            var problem = new Problem(points);
            var start = new Solution();
            start.Evaluate(problem);
            _ = Output;
            Directory.CreateDirectory("points");
            try
            {
                Solution best = new ESCalculation(problem, "points.txt").performEvolutionStrategy()[0];
                Assert.True(best.quality < start.quality, best.ToString());
            }
            finally
            {
                Directory.Delete("points");
            }
            Assert.True(Directory.Exists(Output + "diversity/points"));
        }

        // Charts: a diversity plot drawn and saved to results/<name>.png; a histogram labels the
        // columns of at least 1.5 % of the sequences.
        [Fact]
        public void DrawsAndSavesCharts()
        {
            string output = Output;
            var views = new GraphicalViews();
            using (var chart = new Chart { Size = new Size(400, 300) })
            {
                views.diversityPlot(new List<double> { 0, 100, 200 }, new List<double> { 0, 80, 120 }, chart, "", "", "", new List<Color>(), "diversity");
                Assert.Equal("Total number of sequences", chart.ChartAreas["Area"].AxisX.Title);
                Assert.Equal(new[] { 0.0, 80, 120 }, chart.Series["Diversity"].Points.Select(p => p.YValues[0]));
                Assert.True(new FileInfo(output + "results/diversity.png").Length > 0);

                views.histogramView(new[] { "V20-1", "V5-1" }, new[] { 60, 1 }, chart, "", "", "", "s", new[] { "sample" }, 100);
                Assert.Equal(new[] { "V20-1:60", "" }, chart.Series["sample"].Points.Where(p => !p.IsEmpty).Select(p => p.Label));

                // A bubble plot of a sample and a file compared with it.
                views.bubbleView(new Dictionary<string, int> { { "V1 J1", 2 }, { "V2 J1", 1 } }, new List<double[]> { new double[] { 5, 1, 2 }, new double[] { 6, 1, 1 } }, 2, chart, "", "", "", new[] { "sample", "File 1:other" });
                Assert.Equal(new[] { "sample:2", "File 1:other:2" }, chart.Series.Select(s => s.Name + ":" + s.Points.Count));

                // Nine diversity curves without colours: the default colours repeat.
                var nine = Enumerable.Range(0, 9).ToList();
                views.diversityPlotMultiple(nine.Select(i => new List<double> { 0, 100 }).ToList(), nine.Select(i => new List<double> { 0, 50 + i }).ToList(), chart, "", "", "", nine.Select(i => "curve" + i).ToList(), new List<Color>());
                Assert.Equal(chart.Series[0].Color, chart.Series[8].Color);

                // An automatic diversity fit chart is saved to results/<name>.png.
                views.diversityPointChart(new List<DataPoint> { new DataPoint(0, 0), new DataPoint(100, 80) }, chart, new List<double> { 0, 80 }, new List<double> { 0, 100 }, "", "", "", "fit-auto", 90, new List<Color>(), true);
                Assert.True(new FileInfo(output + "results/fit-auto.png").Length > 0);
            }
        }

        // Each chart drawn again on the same chart replaces its area and series.
        [Fact]
        public void ChartsRedrawOnTheSameChart()
        {
            _ = Output;
            var views = new GraphicalViews();
            using (var chart = new Chart { Size = new Size(400, 300) })
            {
                for (int i = 0; i < 2; i++)
                    views.heatMap(new List<System.Windows.Media.Media3D.Point3D> { new System.Windows.Media.Media3D.Point3D(1, 1, 2) }, chart, new Dictionary<string, int> { { "V1 J1", 2 } });
                Assert.Equal("Area", chart.ChartAreas.Single().Name);
                Assert.Single(chart.Series.Single().Points);
                for (int i = 0; i < 2; i++)
                    views.scatterCDRView(new Dictionary<string, List<double>> { { "CASSA", new List<double> { 1, 2 } } }, new List<List<double>> { new List<double> { 1 } }, null, chart, "x", "y", "", new[] { "s" });
                Assert.Equal("CDR:1", chart.Series.Single().Name + ":" + chart.Series.Single().Points.Count);
                for (int i = 0; i < 2; i++)
                    views.pieChartSequenceView("shares", new[] { "a", "b" }, new[] { 60.0, 40 }, chart, "Pie");
                Assert.Equal("Data:2", chart.Series.Single().Name + ":" + chart.Series.Single().Points.Count);
            }
        }

        // CSV export: a DataTable and a DataGridView as ";"-separated lines, header first.
        [Fact]
        public void ExportsCsv()
        {
            _ = Output;
            var table = new DataTable();
            table.Columns.Add("Gene");
            table.Columns.Add("Count", typeof(int));
            table.Rows.Add("V20-1", 3);
            table.Rows.Add("V5-1", DBNull.Value);
            string tablePath = Path.Combine(Folder, "table.csv");
            new Exporter().exportCSV(tablePath, table);
            Assert.Equal(new[] { "Gene;Count", "V20-1;3", "V5-1;" }, File.ReadAllLines(tablePath));

            using (var grid = new DataGridView())
            {
                grid.Columns.Add("gene", "Gene");
                grid.Columns.Add("count", "Count");
                grid.Rows.Add("V20-1", 3);
                Directory.CreateDirectory(Path.Combine(Folder, "run.1"));
                new Exporter().exportCSVDataGridView(Path.Combine(Folder, "run.1", "grid.txt"), grid);
            }
            Assert.Equal(new[] { "GENE;COUNT;", "V20-1;3;" }, File.ReadAllLines(Path.Combine(Folder, "run.1", "grid.csv")));
        }

        // Counter merge: the percentages of the merged SequenceBasics add up.
        [Fact]
        public void MergesCounters()
        {
            var merge = new MergeIMGTInfo(new SequenceBasics { perTotalSeq = 100, perUniqueSeq = 40, perCloneSeq = 60 });
            merge.mergeElements(new SequenceBasics { perTotalSeq = 100, perUniqueSeq = 10, perCloneSeq = 90 });

            // The merged counters are kept in a private field that nothing exposes.
            var merged = (SequenceBasics)typeof(MergeIMGTInfo).GetField("basics", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(merge);
            Assert.Equal(new[] { 200.0, 50, 150 }, new[] { merged.perTotalSeq, merged.perUniqueSeq, merged.perCloneSeq });
        }

        // Functionality classes: productive and unproductive and unknown, each with or without
        // " (see comment)"; anything else is no result.
        [Theory]
        [InlineData("productive", "productive")]
        [InlineData("productive (see comment)", "productive")]
        [InlineData("unproductive", "unproductive")]
        [InlineData("unproductive (see comment)", "unproductive")]
        [InlineData("unknown", "unknown")]
        [InlineData("unknown (see comment)", "unknown")]
        [InlineData("No result", "no result")]
        [InlineData("", "no result")]
        public void ClassifiesFunctionality(string functionality, string expected)
        {
            string name = "func" + new string(functionality.Where(char.IsLetter).ToArray());
            var loader = new LoadIMGTFiles(Write(name, S(functionality, "TRBV20-1*01", "TRBJ2-1*01", "CASSA")), true);

            SequenceFunctionality classes = SequenceAnalyzer.extractFunctionalitySummary(loader.mySequenceData).Single();

            var counts = new Dictionary<string, int> { { "productive", classes.productiveList.Count }, { "unproductive", classes.nonProductiveList.Count }, { "unknown", classes.unknownList.Count }, { "no result", classes.noResultList.Count } };
            Assert.Equal(expected, counts.Single(c => c.Value == 1).Key);
            Assert.Equal(3, counts.Values.Count(c => c == 0));
        }

        // Clonotype keys: CDR3 from the amino acid table, VJ from the first V and first J gene
        // of the summary's cells, nucleotide from the summary's sequence.
        [Theory]
        [InlineData("CDR3", "CASSF:2, CASSW:1")]
        [InlineData("VJ", "V6-5 J2-7:2, V6-6 J2-7:1")]
        [InlineData("nt", "aaa:2, ccc:1")]
        public void KeysClonotypes(string clonotype, string expected)
        {
            var loader = new LoadIMGTFiles(Write("keys",
                S("productive", "TRBV6-5*01 F, or Homsap TRBV6-6*01", "TRBJ2-7*01", "CASSF", "aaa"),
                S("productive", "TRBV6-5*02", "TRBJ2-7*02", "CASSF", "ccc"),
                S("unproductive", "TRBV6-6*01", "TRBJ2-7*01", "CASSW", "aaa")), true);
            MySequenceData table = clonotype.StartsWith("CDR") ? loader.gappedAAData : loader.mySequenceData;

            Assert.Equal(expected, Keys(new SequenceAnalyzer().createDiversityClones(table, true, clonotype, "all")));
        }

        // A row whose number cell holds header text counts its own CDR key once, with the number of
        // the row five below; that row counts on its own turn, under its own functionality.
        [Fact]
        public void ARowWithoutItsNumberCountsItsOwnClone()
        {
            var rows = new List<string[]> { new[] { "Sequence number", "Sequence ID", "Functionality", "V", "CDR3-IMGT", "CDR1-IMGT", "CDR2-IMGT" } };
            rows.Add(new[] { "Sequence number", "s1", "productive", "", "CASSA", "", "" });
            rows.AddRange(Enumerable.Range(2, 4).Select(n => new[] { n.ToString(), "s" + n, "productive", "", "CASSB", "", "" }));
            rows.Add(new[] { "6", "s6", "unproductive", "", "CASSC", "", "" });
            var table = new MySequenceData(new List<MySequence> { new MySequence(rows) });

            var analyzer = new SequenceAnalyzer();
            Assert.Equal("CASSA:1, CASSB:4, CASSC:1", Keys(analyzer.extractAllCDRSequences(table, "CDR3")));
            Assert.Equal("CASSA:1, CASSB:4", Keys(analyzer.extractFunctionalitySequences(table, "CDR3", "productive", "productive (see comment)")));
            Assert.Equal(new[] { 6 }, analyzer.extractAllCDRSequences(table, "CDR3").Single()["CASSA"].seqIdentifierClones);
        }

        // Gene usage and combinations of rows too short for their columns: a 9-cell row reads V, J
        // and D at 3 to 5, a long row at 3, 9 and 13; shorter rows give no genes.
        [Fact]
        public void RowsTooShortForTheirColumnsGiveNoGenes()
        {
            var rows = new List<string[]> { new string[30] };
            rows.Add(new[] { "1", "s1", "productive", "Homsap TRBV20-1*01 F", "Homsap TRBJ2-1*01 F", "Homsap TRBD1*01 F", "13", "", "aaa" });
            rows.Add(new[] { "2", "s2", "productive", "Homsap TRBV5-1*01 F", "Homsap TRBJ1-1*01 F" });
            rows.Add(new[] { "3", "s3", "productive", "Homsap TRBV5-1*01 F", "", "", "", "", "", "Homsap TRBJ1-1*01 F", "" });
            rows.Add(new[] { "4", "s4", "productive", "Homsap TRBV5-1*01 F", "", "", "", "", "", "Homsap TRBJ1-1*01 F", "", "", "" });
            var table = new MySequenceData(new List<MySequence> { new MySequence(rows) });

            Assert.Equal(new[] { "V20-1 J2-1" }, new GenAllelInfo(table, "productive", "gen", "VJ").vdjCombinationInformation.Keys);
            Assert.Equal(new[] { "V20-1" }, new GenAllelInfo(table, "productive", "gen").vdjGeneAllelInformation.Single()[0].vGeneInformation.Keys);
            Assert.Equal(new[] { "V20-1" }, new GenAllelInfo(table, "", "gen").vdjGeneAllelInformation.Single()[0].vGeneInformation.Keys);
        }

        // Combination keys: V, D and J in that order whatever the pairing; gene or allele level.
        [Theory]
        [InlineData("VDJ", "gen", "V20-1 D1 J2-1")]
        [InlineData("VD", "gen", "V20-1 D1")]
        [InlineData("JD", "gen", "J2-1 D1")]
        [InlineData("VJ", "allel", "V20-1*01 J2-1*01")]
        public void KeysCombinations(string combination, string level, string key)
        {
            var loader = new LoadIMGTFiles(Write("combination", S("productive", "TRBV20-1*01", "TRBJ2-1*01", "CASSA")), true);

            Assert.Equal(new[] { key }, new VDJBasics(loader, "all", level, combination).genAllelInfo.vdjCombinationInformation.Keys);
        }

        // Fit ordering: both solution kinds sort lowest error first; an unevaluated Solution last.
        [Fact]
        public void FitsSortLowestErrorFirst()
        {
            var candidates = new List<SolutionCandidate> { new SolutionCandidate { quality = 3 }, new SolutionCandidate { quality = 1 }, new SolutionCandidate { quality = 2 } };
            candidates.Sort();
            Assert.Equal(new[] { 1.0, 2, 3 }, candidates.Select(c => c.quality));

            var problem = new Problem(CurveX.ToList(), CurveY.ToList());
            var unevaluated = new Solution();
            var close = new Solution { a = 300, b = 0.002, k = 0.02 };
            var far = new Solution { a = 100, b = 0.002, k = 0.02 };
            close.Evaluate(problem);
            far.Evaluate(problem);
            var solutions = new List<Solution> { unevaluated, far, close };
            solutions.Sort();
            Assert.Equal(new[] { close, far, unevaluated }, solutions);
        }
    }
}
