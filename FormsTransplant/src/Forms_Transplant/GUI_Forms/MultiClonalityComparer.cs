/*
 * Compares several IMGT archives side by side. The user picks files and sets options in a property
 * grid, then starts an analysis that loads each file in turn, counts either CDR3 clonotypes or
 * V(D)J gene combinations, and turns each count into a percentage of that file's total. Per-file
 * results are merged into one dictionary whose values are arrays with one slot per file, in
 * list-box order. The same order supplies the table column headers and the file list passed to the
 * chart. With a top-clone threshold, only each file's highest keys are kept, and those keys are
 * then looked up in every other file. Each analysis adds a chart tab and, if chosen, a table tab;
 * the chart, results and settings of the latest run stay in fields that the colour, redraw and
 * save buttons reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Importer;
using System.Drawing;
using Analyzer.Graphical_Analyzer;
using Analyzer.Sequence_Detail_Analyzer;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;

namespace Forms_Transplant.GUI_Forms
{
    public partial class MultiClonalityComparer : Form
    {
        /// <summary>
        /// initialize classes
        /// </summary>
        public ComparerParameters pgClass;  
        /// <summary>
        /// Rebuilt by getParameter at the start of each analysis and read by most helpers and by
        /// updateButton_Click. It stays null until the first analysis, which is why the chart
        /// controls start disabled.
        /// </summary>
        public SettingsObject parameterSettings;
        /// <summary>
        /// Draws every chart of this form; each run and each redraw goes through its
        /// stackedCDRBarChart.
        /// </summary>
        public Analyzer.Graphical_Analyzer.GraphicalViews viewer = new Analyzer.Graphical_Analyzer.GraphicalViews();

        /// <summary>
        /// setter getter for files and class
        /// </summary>
        public LoadIMGTFiles loader;
        /// <summary>
        /// Reset to a new empty list at the start of each import.
        /// </summary>
        public List<ResultHistogram> resultSaver;
        /// <summary>
        /// Replaced by a new instance on each histogramCDR3Viewer call, so it refers to the
        /// analyzer used for the last CDR3 file.
        /// </summary>
        public SequenceAnalyzer analyzer;
        /// <summary>
        /// Holds the table built for the latest Table View tab; it is replaced by each run that
        /// shows a table.
        /// </summary>
        private DataTable table = new DataTable();
        /// <summary>
        /// The chart of the most recent analysis. updateButton_Click and downloadButton_Click act
        /// on it even after its tab is closed, because closing a tab does not change this field.
        /// </summary>
        private Chart charter;
        /// <summary>
        /// Shared counter: importProcess adds one per analysis, while both top-selection methods
        /// reset it to zero and count every entry they walk. After a selection it therefore holds
        /// the number of keys in the last sorted list, not a run count.
        /// </summary>
        public int counter = 1;

        /// <summary>
        /// initializes dictionaries
        /// </summary>
        private Dictionary<string, double[]> relativeCombinedResults = new Dictionary<string, double[]>();
        /// <summary>
        /// Merged gene-combination results of the latest run, in the same per-file layout; it stays
        /// empty when the run was a CDR3 analysis.
        /// </summary>
        private Dictionary<string, double[]> relativeVDJCombinedResults = new Dictionary<string, double[]>();

        /// <summary>
        /// initializes filesnames and counter
        /// </summary>
        private List<string> filenames = new List<string>();
        /// <summary>
        /// Either "gen" or "allele". importProcess sets it before any file is read, and it is
        /// passed to the gene counting and combination generator classes.
        /// </summary>
        public string gen = "";
        /// <summary>
        /// ARGB values of the picked bar colours, in the order chosen. colorButton_Click and
        /// deleteColorList_Click keep it in step with colorListBox.
        /// </summary>
        private List<int> selectedColor = new List<int>();

        public MultiClonalityComparer()
        {
            InitializeComponent();
            
            // gets settings from classes
            this.pgClass = new ComparerParameters();
            // Binding the grid to pgClass makes edits in the grid write straight into that object,
            // which getParameter reads at the next analysis.
            parameterGrid.SelectedObject = this.pgClass;
            // The title, axis, colour, update and download controls act on charter and
            // parameterSettings. Both are unset until an analysis runs, so the controls stay off
            // until analysisButton_Click turns them on.
            this.enableControls(false);

            // Right-clicking the tab strip shows this menu. tabControl_MouseDown first selects the
            // tab under the pointer, and both menu items act on the selected tab.
            ContextMenu tabMenu = new ContextMenu();
            tabMenu.MenuItems.Add("Close Tab", new EventHandler(rmv_click));
            tabMenu.MenuItems.Add("Rename Tab", new EventHandler(rename_click));
            tabControl1.ContextMenu = tabMenu;
        }

        /// <summary>
        /// enables or disables multiple controls when user starts chart drawing
        /// </summary>
        /// <param name="enable"></param>
        /// 
        private void enableControls(bool enable)
        {
            // The file list, load and analysis controls are not touched here, so files can be
            // reloaded at any time.
            this.titelTextbox.Enabled = enable;
            this.xAxisTextbox.Enabled = enable;
            this.yAxisTextbox.Enabled = enable;
            this.colorListBox.Enabled = enable;
            this.colorButton.Enabled = enable;
            this.downloadButton.Enabled = enable;
            this.deleteColorButton.Enabled = enable;
            this.updateButton.Enabled = enable;
        }

        /// <summary>
        /// loads the selected files into the listbox.
        /// </summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            // Offers zip, tar and gz archives; the chosen paths are later handed unchanged to
            // LoadIMGTFiles.
            this.openFileDialog1.Filter = "Compressed Files (*.zip, *.tar; *.gz)|*.zip;*.tar;*.gz;)";
            this.openFileDialog1.Multiselect = true;
            // Clearing the name stops the dialog from proposing the designer's default text as a
            // file name.
            this.openFileDialog1.FileName = "";

            DialogResult dresult = this.openFileDialog1.ShowDialog();

            if (dresult == DialogResult.OK)
            {
                // The list is replaced only on OK; cancelling the dialog keeps the earlier
                // selection.
                this.listBox1.Items.Clear();

                for (int i = 0; i < this.openFileDialog1.FileNames.Length; i++)
                {
                    this.listBox1.Items.Add(this.openFileDialog1.FileNames[i]);
                }
            }
        }

        /// <summary>
        /// gets settings like clone/cdr need/full, functionality and if lists should be downloaded.
        /// </summary>
        /// <returns></returns>
        private SettingsObject getParameter()
        {
            // A new settings object is built for every run, so grid changes made since the last
            // analysis take effect. Enum choices are stored as their names, which are the strings
            // importProcess later compares, such as "CDR3".
            this.parameterSettings = new SettingsObject();

            this.parameterSettings.combinationValue = this.pgClass.GeneSelector.ToString();
            this.parameterSettings.functionality = this.pgClass.FunctionalitySelector.ToString();
            this.parameterSettings.geneType = this.pgClass.ReceptorSelector.ToString();
            // Zero means no top selection. Any value above zero switches importProcess to
            // top-clone mode, keeping that many keys per file.
            this.parameterSettings.threshold = this.pgClass.TopCloneThreshold;

            if (this.pgClass.AllelLevel == true)
            {
                this.parameterSettings.usingAllels = true;
            }
            else
            {
                this.parameterSettings.usingAllels = false;
            }

            // Always "histo", so the visualizationTag test in importProcess always passes and the
            // CDR3/gene choice rests on combinationValue alone.
            parameterSettings.visualizationTag = "histo";

            return this.parameterSettings;
        }

        /// <summary>
        /// compare dirctionaries with only different vdj genes.
        /// </summary>
        /// <param name="combinations"></param>
        /// <returns></returns>
        private Dictionary<string, int> dictComparer(Dictionary<string, int> combinations)
        {
            // Builds a dictionary of the combinations the generator produces for the receptor,
            // gene/allele level and combination type. The file's counts are then written over it,
            // so the result contains the generated keys even where this file has none, plus any
            // key found only in the file.
            GenCombinationGenerator myCombination = new GenCombinationGenerator(parameterSettings.geneType, gen, parameterSettings.combinationValue);
            Dictionary<string, int> combinationsMax = myCombination.combinationsMaximum;

            // Keys present in both take the file's count, and keys found only in the file are
            // added. Example: generator keys {A, B} and file counts {B:4, C:1} give A with the
            // generator's value, B:4 and C:1.
            for (int i = 0; i < combinations.Count; i++)
            {
                if (combinationsMax.ContainsKey(combinations.Keys.ElementAt(i)))
                {               
                    combinationsMax[combinations.Keys.ElementAt(i)] = combinations.Values.ElementAt(i);
                }
                else
                {
                    combinationsMax.Add(combinations.Keys.ElementAt(i), combinations.Values.ElementAt(i));
                }
            }

            return combinationsMax;
        }

        /// <summary>
        /// merge histogram dictionaries
        /// </summary>
        /// <param name="cloneLists"></param>
        /// <returns></returns>
        private Dictionary<string, double[]> mergeVDJLists(List<VDJResult> cloneLists)
        {
            // For every gene key seen in any file, builds an array with one percentage per file.
            // Slot j holds count / totalNumberOfGenes * 100 for file j, and files without the key
            // keep 0. Example: file 0 has a key 5 times out of 50 and file 1 lacks it, giving
            // [10.0, 0.0].
            Dictionary<string, double[]> cloneCatcher = new Dictionary<string, double[]>();

            for (int j = 0; j < cloneLists.Count; j++)
            {
                for (int i = 0; i < cloneLists.ElementAt(j).cloneList.Count; i++)
                {
                    // A fresh array is made per entry, but it is stored only when the key is new;
                    // otherwise slot j of the existing array is written.
                    double[] valueCount = new double[cloneLists.Count];

                    if (!cloneCatcher.ContainsKey(cloneLists.ElementAt(j).cloneList.ElementAt(i).Key))
                    {
                        // Double division: a file total of zero yields NaN or infinity rather than
                        // an exception.
                        valueCount[j] = ((double)cloneLists.ElementAt(j).cloneList.ElementAt(i).Value / (double)cloneLists.ElementAt(j).totalNumberOfGenes) * 100;
                        cloneCatcher[cloneLists.ElementAt(j).cloneList.ElementAt(i).Key] = valueCount;
                    }
                    else
                    {
                        cloneCatcher[cloneLists.ElementAt(j).cloneList.ElementAt(i).Key][j] = ((double)cloneLists.ElementAt(j).cloneList.ElementAt(i).Value / (double)cloneLists.ElementAt(j).totalNumberOfGenes) * 100;
                    }
                }

            }

            return cloneCatcher;
        }

        private Dictionary<string, double[]> mergeCDRLists(List<CDRResult> cloneLists)
        {
            // Same merge for CDR3 clonotypes, but only the first dictionary of each file's
            // cloneList is read. The divisor is totalNumberOfClones, which histogramCDR3Viewer
            // also computes from that first dictionary. An empty cloneList makes ElementAt(0)
            // throw.
            Dictionary<string, double[]> cloneCatcher = new Dictionary<string, double[]>();

            for (int j = 0; j < cloneLists.Count; j++)
            {
                for (int i = 0; i < cloneLists.ElementAt(j).cloneList.ElementAt(0).Keys.Count; i++)
                {
                    double[] valueCount = new double[cloneLists.Count];

                    if (!cloneCatcher.ContainsKey(cloneLists.ElementAt(j).cloneList.ElementAt(0).Keys.ElementAt(i)))
                    {
                        // Example: a clonotype with cloneCounter 3 in a file of 60 clones gives
                        // 5.0 in that file's slot.
                        valueCount[j] = ((double)cloneLists.ElementAt(j).cloneList.ElementAt(0).Values.ElementAt(i).cloneCounter / (double)cloneLists.ElementAt(j).totalNumberOfClones) * 100;
                        cloneCatcher[cloneLists.ElementAt(j).cloneList.ElementAt(0).Keys.ElementAt(i)] = valueCount;
                    }
                    else
                    {
                        cloneCatcher[cloneLists.ElementAt(j).cloneList.ElementAt(0).Keys.ElementAt(i)][j] = ((double)cloneLists.ElementAt(j).cloneList.ElementAt(0).Values.ElementAt(i).cloneCounter / (double)cloneLists.ElementAt(j).totalNumberOfClones) * 100;
                    }
                }
            }

            return cloneCatcher;
        }


        private Dictionary<string, double[]> mergeTopCDRLists(List<TopCloneList> topCloneCollection)
        {
            // Merges per-file top lists whose values are already percentages, so values are copied
            // unchanged. A key missing from a file keeps 0 in that file's slot.
            Dictionary<string, double[]> cloneCatcher = new Dictionary<string, double[]>();

            for (int j = 0; j < topCloneCollection.Count; j++)
            {
                for (int i = 0; i < topCloneCollection.ElementAt(j).topClones.Count; i++)
                {
                    double[] valueCount = new double[topCloneCollection.Count];

                    if (!cloneCatcher.ContainsKey(topCloneCollection.ElementAt(j).topClones.ElementAt(i).Key))
                    {
                        valueCount[j] = topCloneCollection.ElementAt(j).topClones.ElementAt(i).Value;
                        cloneCatcher[topCloneCollection.ElementAt(j).topClones.ElementAt(i).Key] = valueCount;
                    }
                    else
                    {
                        cloneCatcher[topCloneCollection.ElementAt(j).topClones.ElementAt(i).Key][j] = topCloneCollection.ElementAt(j).topClones.ElementAt(i).Value;
                    }
                }
            }

            return cloneCatcher;
        }

        private Dictionary<string, int[]> mergeResultValues(List<Dictionary<string, int>> intermediateResults)
        {
            // Integer form of the merge: each key gets one raw count per input dictionary, in
            // input order, and 0 where a dictionary lacks the key.
            Dictionary<string, int[]> resultDic = new Dictionary<string, int[]>();

            for (int j = 0; j < intermediateResults.Count; j++)
            {
                for (int i = 0; i < intermediateResults.ElementAt(j).Count; i++)
                {
                    int[] resultArr = new int[intermediateResults.Count];

                    if (!resultDic.ContainsKey(intermediateResults.ElementAt(j).ElementAt(i).Key))
                    {
                        resultArr[j] = intermediateResults.ElementAt(j).ElementAt(i).Value;
                        resultDic[intermediateResults.ElementAt(j).ElementAt(i).Key] = resultArr;
                    }
                    else
                    {
                        resultDic[intermediateResults.ElementAt(j).ElementAt(i).Key][j] = intermediateResults.ElementAt(j).ElementAt(i).Value;
                    }
                }
            }

            return resultDic;
        }

        /// <summary>
        /// filters sequencedata for functionality
        /// </summary>
        /// <param name="loaderOriginalData"></param>
        /// <param name="functionality"></param>
        /// <returns></returns>
        private MySequenceData filterFunctionalityData(MySequenceData loaderOriginalData, string functionality)
        {
               // Returns a new data object holding a single MySequence built from the first
               // summary table only; other parts of the input are not copied.
               MySequenceData dataFiltered = new MySequenceData();
               List<MySequence> data = new List<MySequence>();
               MySequence tmpSequence = new MySequence();

               List<string[]> tmpList = new List<string[]>();
               List<string[]> origMySequence = loaderOriginalData.summaryData[0].data;
               for (int j = 0; j < origMySequence.Count; j++)
               {
                   // Row 0, the header of the summary table, is kept regardless of the filter.
                   if (j == 0)
                   {
                       tmpList.Add(origMySequence.ElementAt(j));
                   }
                   else
                   {
                       // Column 2 holds the functionality text. "productive" requires the word
                       // without "un", so "unproductive (see comment)" is rejected here but
                       // accepted by the "unp" test below. A functionality value that matches none
                       // of the three tests keeps only the header row.
                       if (origMySequence.ElementAt(j)[2].Contains(functionality) && !origMySequence.ElementAt(j)[2].Contains("un") && functionality == "productive")
                       {
                           tmpList.Add(origMySequence.ElementAt(j));
                       }
                       else if ((origMySequence.ElementAt(j)[2].Contains("unp")) && functionality == "nonproductive")
                       {
                           tmpList.Add(origMySequence.ElementAt(j));
                       }
                       else if ((origMySequence.ElementAt(j)[2].Contains("unknown")) && functionality == "unknown")
                       {
                           tmpList.Add(origMySequence.ElementAt(j));
                       }
                   }
               }

               tmpSequence.data = tmpList;
               data.Add(tmpSequence);

               dataFiltered.summaryData = data;

            return dataFiltered;
        }

        private VDJResult histogramVDJViewerNEW(string filename)
        {
            // Counts gene combinations of the currently loaded file. GenAllelInfo reads
            // this.loader.mySequenceData, which importProcess has already filtered, so
            // this.loader, this.gen and parameterSettings must all be set for the same file before
            // the call.
            VDJResult result = new VDJResult();

            Dictionary<string, int> dictFinal;
            GenAllelInfo vdgenes = new GenAllelInfo(this.loader.mySequenceData, this.parameterSettings.functionality, gen, this.parameterSettings.combinationValue, true);
            Dictionary<string, int> dictVDGenes = vdgenes.vdjCombinationInformation;
            // Pads the counts with the generated combinations so that all files share their key
            // sets.
            dictFinal = dictComparer(dictVDGenes);
 
            // The total is the sum of all counts after padding and becomes the divisor for every
            // percentage of this file. Example: counts 3, 7 and 0 give 10, so the first key is
            // 30%.
            int totalCount = 0;
            for (int i = 0; i < dictFinal.Count; i++)
            {
                totalCount = totalCount + dictFinal.ElementAt(i).Value;
            }

            dictVDGenes = null;
            result.filename = filename;
            result.totalNumberOfGenes = totalCount;
            result.cloneList = dictFinal;

            return result;
        }

        public bool IsDirectoryEmpty()
        {
            // Tests whether the "current" folder under the configured output path holds any file
            // or subfolder. If the folder does not exist, EnumerateFileSystemEntries throws
            // DirectoryNotFoundException instead of returning a result.
            Utilities utilities = new Utilities();

            string path = utilities.parseOutputPath();

            return !Directory.EnumerateFileSystemEntries(path + "\\current\\").Any();
        }

        private void analysisButton_Click(object sender, EventArgs e)
        {
            this.textBox1.Clear();

            // Files must be listed first. Gene selections containing V or J also need the
            // downloaded gene lists; "CDR3" contains neither letter and skips that check.
            if (this.listBox1.Items.Count == 0)
            {
                MessageBox.Show("Please add IMGT preprocessed files into listbox!", "Warning");
            }
            else if (this.IsDirectoryEmpty() && (this.pgClass.GeneSelector.ToString().Contains("V") || this.pgClass.GeneSelector.ToString().Contains("J")))
            {
                MessageBox.Show("The genelists are not downloaded now, please go to Settings > Update IMGT Gene Lists and ensure that you have a valid internet connection.", "Warning");
            }
            else
            {
                // Runs the whole import inside this click handler on the UI thread; the chart
                // controls are enabled only after it returns.
                importProcess(this.openFileDialog1.FileNames);
                enableControls(true);
            }
        }

        private DataTable fillDataGridTableDouble(Dictionary<string, double[]> combinedResults, DataGridView dataGrid, List<string> filenames)
        {
            // Builds a table with a key column and one column per file, binds it to the grid as
            // read-only and returns it. Headers use the last path segment, split on either slash,
            // so "C:\data\s1.zip" becomes "Sample: s1.zip".
            DataTable table = new DataTable();
            table.Columns.Add("Sequence/Gene");

            for (int i = 0; i < filenames.Count; i++)
            {
                string[] splitted = filenames.ElementAt(i).Split('\\', '/');
                string onlyTheName = splitted.Last();

                table.Columns.Add("Sample: " + onlyTheName);
            }

            // Row width comes from the first entry, so the dictionary must hold at least one key;
            // ElementAt(0) throws on an empty one. The same items array is reused for every row,
            // which works because Rows.Add copies the values into the new row.
            string[] items = new string[combinedResults.ElementAt(0).Value.Length + 1];

            for (int i = 0; i < combinedResults.Count; i++)
            {
                items[0] = combinedResults.Keys.ElementAt(i);

                for (int j = 1; j < combinedResults.Values.ElementAt(i).Length + 1; j++)
                {
                    // Percentages are written as text in the current culture's number format.
                    items[j] = combinedResults.Values.ElementAt(i).ElementAt(j - 1).ToString();
                }

                table.Rows.Add(items);
            }

            dataGrid.DataSource = table;
            dataGrid.ReadOnly = true;

            return table;
        }

        private DataTable fillDataGridTable(Dictionary<string, int[]> combinedResults, DataGridView dataGrid, List<string> filenames)
        {
            // Integer variant: it splits paths only on backslash, writes "Sample:" without a space
            // and leaves the grid editable.
            DataTable table = new DataTable();
            table.Columns.Add("Sequence/Gene");

            for (int i = 0; i < filenames.Count; i++)
            {
                string[] splitted = filenames.ElementAt(i).Split('\\');
                string onlyTheName = splitted.Last();

                table.Columns.Add("Sample:" + onlyTheName);
            }

            string[] items = new string[combinedResults.ElementAt(0).Value.Length + 1];

            for (int i = 0; i < combinedResults.Count; i++)
            {
                items[0] = combinedResults.Keys.ElementAt(i);

                for (int j = 1; j < combinedResults.Values.ElementAt(i).Length + 1; j++)
                {
                    items[j] = combinedResults.Values.ElementAt(i).ElementAt(j - 1).ToString();
                }

                table.Rows.Add(items);
            }

            dataGrid.DataSource = table;

            return table;
        }

        /// <summary>
        /// A key counts as common when every file's slot is nonzero. Example: {"A":[2.0,1.5],
        /// "B":[0.0,3.0]} gives total 2, common 1 and the list " A". The text replaces the whole
        /// text box contents.
        /// </summary>
        private void topGeneStatistics(Dictionary<string, double[]> combinedResults)
        {
            string common = "";

            string totalCount = "Total number of combined gene clones of all samples: " + combinedResults.Count.ToString();
            // This local hides the counter field, so the field is not changed here.
            int counter = 0;
            for (int i = 0; i < combinedResults.Count; i++)
            {
                int count = 0;
                for (int j = 0; j < combinedResults.ElementAt(i).Value.Length; j++)
                {
                    if (combinedResults.ElementAt(i).Value[j] != 0)
                    {
                        count++;
                    }
                }
                if (count == combinedResults.ElementAt(i).Value.Length)
                {
                    common = common + " " + combinedResults.ElementAt(i).Key;
                    counter++;
                }
            }
            string commonCount = "Common unique gene combinations: " + counter.ToString();
            string commons = "Common gene rearrangements are: " + common;
            this.textBox1.Text = totalCount + "\r\n" + commonCount + "\r\n" + commons;
        }

        private void topCloneStatistics(Dictionary<string, double[]> combinedResults)
        {
            // Same test as topGeneStatistics with CDR3 wording. In threshold mode the total counts
            // the union of all files' top keys, not every clonotype.
            string common = "";

            string totalCount = "Total number of combined unique clonotypes of all samples: " + combinedResults.Count.ToString();
            int counter = 0;
            for (int i = 0; i < combinedResults.Count; i++)
            {
                int count = 0;
                for (int j = 0; j < combinedResults.ElementAt(i).Value.Length; j++)
                {
                    if (combinedResults.ElementAt(i).Value[j] != 0)
                    {
                        count++;
                    }
                }
                if (count == combinedResults.ElementAt(i).Value.Length)
                {
                    common = common + " " + combinedResults.ElementAt(i).Key;
                    counter++;
                }
            }
            string commonCount = "Common unique clonotypes: " + counter.ToString();
            string commons = "Common CDR3 sequences are: " + common;
            this.textBox1.Text = totalCount + "\r\n" + commonCount + "\r\n" + commons;
        }

        private Dictionary<string, double> selectTopVDJCloneSelection(VDJResult cloneList, int threshold)
        {
            Dictionary<string, double> resultDictionary = new Dictionary<string, double>();
  
            // Sorts by count, highest first. OrderByDescending is stable, so ties keep the
            // dictionary's enumeration order.
            var myVDJList = cloneList.cloneList.OrderByDescending(pair => pair.Value);

            // Reuses the shared counter field as the position in the sorted list; the loop walks
            // every entry but stores only the first threshold ones. Example: threshold 2 with
            // counts {a:5, b:9, c:1} and total 15 gives {b: 60, a: 33.3}.
            counter = 0;
            foreach (KeyValuePair<string, int> pair in myVDJList)
            {
                if (counter < threshold)
                {
                    resultDictionary[pair.Key] = ((double)pair.Value / (double)cloneList.totalNumberOfGenes) * 100;
                }

                counter++;
            }

            return resultDictionary;
        }

        private Dictionary<string, double> selectTopClonesSelection(CDRResult cloneList, int threshold)
        {
            Dictionary<string, double> resultDictionary = new Dictionary<string, double>();

            // Only the first dictionary is ranked, by cloneCounter, and each kept value is divided
            // by the file's totalNumberOfClones.
            var myCDRList = cloneList.cloneList.ElementAt(0).OrderByDescending(pair => pair.Value.cloneCounter);

            counter = 0;
            foreach (KeyValuePair<string, SequenceAnalyzer.CloneList> pair in myCDRList)
            {
                if (counter < threshold)
                {
                    resultDictionary[pair.Key] = (double)pair.Value.cloneCounter / (double)cloneList.totalNumberOfClones * 100;
                }

                counter++;
            }


            return resultDictionary;
        }

        private CDRResult histogramCDR3Viewer(string filename)
        {
            // Reads loader.gappedAAData, which filterFunctionalityData does not change, so the
            // functionality filter is applied here through the analyzer instead.
            analyzer = new SequenceAnalyzer();
            CDRResult value = new CDRResult();

            // Each branch passes the analyzer a short label and a "(see comment)" label. A
            // functionality value matching no branch leaves cloneList null, and ElementAt then
            // throws ArgumentNullException.
            if (parameterSettings.functionality == "all")
            {
                value.cloneList = analyzer.extractAllCDRSequences(this.loader.gappedAAData, "CDR3");
            }
            else if (parameterSettings.functionality == "productive")
            {
                value.cloneList = analyzer.filterClonesPerFunctionality(this.loader.gappedAAData, "productive", "productive (see comment)");
            }
            else if (parameterSettings.functionality == "nonproductive")
            {
                value.cloneList = analyzer.filterClonesPerFunctionality(this.loader.gappedAAData, "unproductive", "unproductive (see comment)");
            }
            else if (parameterSettings.functionality == "unknown")
            {
                value.cloneList = analyzer.filterClonesPerFunctionality(this.loader.gappedAAData, "unknown", "unknown (see comment)");
            }

            // The clone total comes from the first dictionary only, matching the divisor used by
            // the merge and top-selection methods.
            value.totalNumberOfClones = analyzer.calculateTotalClonesNumber(value.cloneList.ElementAt(0));

            return value;
        }

        private Dictionary<string, double> filterVDJClones(VDJResult cloneSaver, Dictionary<string, double> allCloneCatcher)
        {
            // Adds each of the file's keys with value 0 when missing, and returns the same
            // dictionary it was given. Repeated calls therefore build the union of keys over all
            // files.
            for (int i = 0; i < cloneSaver.cloneList.Count; i++)
            {
                if (!allCloneCatcher.ContainsKey(cloneSaver.cloneList.ElementAt(i).Key))
                {
                    allCloneCatcher.Add(cloneSaver.cloneList.ElementAt(i).Key, 0);
                }
            }
            return allCloneCatcher;
        }


        private Dictionary<string, double> filterClones(CDRResult cloneSaver, Dictionary<string, double> allCloneCatcher)
        {
            // Same union step, applied to every dictionary in the file's cloneList rather than
            // just the first.
            for (int i = 0; i < cloneSaver.cloneList.Count; i++)
            {
                for (int j = 0; j < cloneSaver.cloneList.ElementAt(i).Keys.Count; j++)
                {
                    if (!allCloneCatcher.ContainsKey(cloneSaver.cloneList.ElementAt(i).Keys.ElementAt(j)))
                    {
                        allCloneCatcher.Add(cloneSaver.cloneList.ElementAt(i).Keys.ElementAt(j), 0);
                    }
                }
            }
            return allCloneCatcher;
        }


        private Dictionary<string, double> filterTopClones(Dictionary<string, double> topClones, Dictionary<string, double> allCloneCatcher)
        {
            // Adds only a file's selected top keys to the union, with value 0, and returns the
            // given dictionary.
            for (int i = 0; i < topClones.Count; i++)
            {
                if (!allCloneCatcher.ContainsKey(topClones.ElementAt(i).Key)){
                    allCloneCatcher.Add(topClones.ElementAt(i).Key, 0);
                }
            }

            return allCloneCatcher;
        }

        private void importProcess(string[] selectedFiles)
        {
            // Progress values are absolute, not added up: the bar goes to 10 here, to 20 after
            // each file and after the merge, and to 100 at the end.
            this.Cursor = Cursors.WaitCursor;
            this.backgroundWorker1.ReportProgress(10);

            /// initializes classes
            this.resultSaver = new List<ResultHistogram>();
            // Full per-file results are gathered for the no-threshold case. The preSelected lists
            // keep every file's full result for the lookups done in threshold mode.
            List<CDRResult> cloneSaver = new List<CDRResult>();
            List<VDJResult> vdjSaver = new List<VDJResult>();
            List<CDRResult> preSelectedTopCDRResults = new List<CDRResult>();
            List<VDJResult> preSelectedTopVDJResults = new List<VDJResult>();

            // Accumulators for the union of keys seen across files, filled by the filter methods.
            Dictionary<string, double> tmpCDRCloneHolder = new Dictionary<string, double>();
            Dictionary<string, double> tmpVDJCloneHolder = new Dictionary<string, double>();
            // One TopCloneList per file in threshold mode, in list order.
            List<TopCloneList> topCloneCollection = new List<TopCloneList>();

            
            this.textBox1.Clear();
            this.filenames = new List<string>();

            // Settings must be read before gen and the file loop, because both depend on them.
            parameterSettings = getParameter();

            // Must be set before any file is read, since histogramVDJViewerNEW and dictComparer
            // pass it on.
            this.gen = "gen";
            if (this.parameterSettings.usingAllels)
            {
                this.gen = "allele";
            }

            // Each pass replaces this.loader with the next file, so every viewer call must happen
            // within the same pass, before the next load. Because all files take the same branch,
            // the position i is also the slot each file gets in the merged arrays.
            for (int i = 0; i < this.listBox1.Items.Count; i++)
            {
                loader = new LoadIMGTFiles(this.listBox1.Items[i].ToString(), true, parameterSettings.geneType);

                // filter by with the selected parameter
                if (!parameterSettings.functionality.Contains("all"))
                {
                    // Any value other than "all" narrows the summary data to the matching rows
                    // before gene counting.
                    loader.mySequenceData = this.filterFunctionalityData(loader.mySequenceData, parameterSettings.functionality);
                }

                // get filenames
                this.filenames.Add(this.listBox1.Items[i].ToString());

                // visualizationTag is always "histo", so any combination other than "CDR3" takes
                // the gene path.
                if (this.parameterSettings.visualizationTag == "histo" && this.parameterSettings.combinationValue != "CDR3")
                {
                    VDJResult foundVDJList = this.histogramVDJViewerNEW(this.listBox1.Items[i].ToString());
                    preSelectedTopVDJResults.Add(foundVDJList);

                    // Threshold mode stores each file's top keys and also its full result, so that
                    // searchSelectedTopVDJClonesInFiles can later look those keys up in the other
                    // files.
                    if (parameterSettings.threshold > 0)
                    {
                        TopCloneList topClones = new TopCloneList();
                        topClones.topClones = selectTopVDJCloneSelection(foundVDJList, parameterSettings.threshold);
                        tmpVDJCloneHolder = filterTopClones(topClones.topClones, tmpVDJCloneHolder);
                        topClones.filename = this.listBox1.Items[i].ToString();

                        topCloneCollection.Add(topClones);

                        backgroundWorker1.ReportProgress(20);
                    }
                    else
                    {
                        tmpVDJCloneHolder = filterVDJClones(foundVDJList, tmpVDJCloneHolder);
                        vdjSaver.Add(foundVDJList);

                        backgroundWorker1.ReportProgress(20);
                    }
                }
                else
                {
                    // CDR3 path. The file name is set here because histogramCDR3Viewer does not
                    // set it, and the search methods match files by it.
                    CDRResult foundCDRList = this.histogramCDR3Viewer(this.listBox1.Items[i].ToString());
                    foundCDRList.filename = this.listBox1.Items[i].ToString();

                    preSelectedTopCDRResults.Add(foundCDRList);

                    if (parameterSettings.threshold > 0)
                    {
                        TopCloneList topClones = new TopCloneList();
                        topClones.topClones = selectTopClonesSelection(foundCDRList, parameterSettings.threshold);
                        tmpCDRCloneHolder = filterTopClones(topClones.topClones, tmpCDRCloneHolder);
                        topClones.filename = this.listBox1.Items[i].ToString();

                        topCloneCollection.Add(topClones);

                        backgroundWorker1.ReportProgress(20);
                    }
                    else
                    {
                        tmpCDRCloneHolder = filterClones(foundCDRList, tmpCDRCloneHolder);
                        cloneSaver.Add(foundCDRList);

                        backgroundWorker1.ReportProgress(20);
                    }
                }
            }

                // Gene results are rebuilt only when the combination names a V or J gene;
                // otherwise the new empty dictionary stays.
                this.relativeVDJCombinedResults = new Dictionary<string, double[]>();
                if ((parameterSettings.combinationValue.Contains("V") || parameterSettings.combinationValue.Contains("J")) && parameterSettings.threshold == 0)
                {
                    this.relativeVDJCombinedResults = this.mergeVDJLists(vdjSaver);
                    backgroundWorker1.ReportProgress(20);
                }
                else if ((parameterSettings.combinationValue.Contains("V") || parameterSettings.combinationValue.Contains("J")) && parameterSettings.threshold > 0)
                {
                    this.relativeVDJCombinedResults = this.searchSelectedTopVDJClonesInFiles(preSelectedTopVDJResults, topCloneCollection);
                    backgroundWorker1.ReportProgress(20);
                }
                

                // CDR3 results are rebuilt only for the exact value "CDR3".
                this.relativeCombinedResults = new Dictionary<string, double[]>();
                if ((parameterSettings.combinationValue == "CDR3") && parameterSettings.threshold == 0)
                {
                    this.relativeCombinedResults = this.mergeCDRLists(cloneSaver);
                    backgroundWorker1.ReportProgress(20);
                }
                else if ((parameterSettings.combinationValue == "CDR3") && parameterSettings.threshold > 0)
                {
                    this.relativeCombinedResults = this.searchSelectedTopClonesInFiles(preSelectedTopCDRResults, topCloneCollection);
                    backgroundWorker1.ReportProgress(20);
                }


                // Each run adds new tabs without removing old ones; only the newest chart is kept
                // in charter.
                TabPage tabPageOne = new TabPage("Histogram View");
                this.counter++;

                charter = new Chart();
                charter.Dock = DockStyle.Fill;

                tabPageOne.Controls.Add(charter);
                tabControl1.TabPages.Add(tabPageOne);

                // Both threshold branches bind the same merged dictionary, chosen by whether the
                // combination contains "CDR".
                if (this.pgClass.Tableview)
                {
                    TabPage tableView = new TabPage("Table View");
                    DataGridView dataGrid = new DataGridView();

                    dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    dataGrid.Dock = DockStyle.Fill;

                    tableView.Controls.Add(dataGrid);
                    tabControl1.TabPages.Add(tableView);

                    if (this.parameterSettings.threshold == 0)
                    {
                        if (this.parameterSettings.combinationValue.Contains("CDR"))
                        {
                            this.table = this.fillDataGridTableDouble(this.relativeCombinedResults, dataGrid, this.filenames);
                        }
                        else
                        {
                            this.table = this.fillDataGridTableDouble(this.relativeVDJCombinedResults, dataGrid, this.filenames);
                        }
                    }
                    else
                    {
                        if (this.parameterSettings.combinationValue.Contains("CDR"))
                        {
                            this.table = this.fillDataGridTableDouble(this.relativeCombinedResults, dataGrid, this.filenames);
                        }
                        else
                        {
                            this.table = this.fillDataGridTableDouble(this.relativeVDJCombinedResults, dataGrid, this.filenames);
                        }
                    }       

                }

                // Both threshold branches draw the same chart with blank title and axis labels and
                // the current colours; text typed by the user applies only through
                // updateButton_Click. The statistics go into the text box, and Update repaints it
                // at once while the handler still holds the UI thread.
                if (this.parameterSettings.combinationValue == "CDR3")
                {
                    if (this.parameterSettings.threshold == 0)
                    {
                        viewer.stackedCDRBarChart(this.relativeCombinedResults, this.filenames, charter, "", "", "", this.selectedColor);
                        topCloneStatistics(this.relativeCombinedResults);
                        this.textBox1.Update();
                    }
                    else
                    {
                        viewer.stackedCDRBarChart(this.relativeCombinedResults, this.filenames, charter, "", "", "", this.selectedColor);
                        topCloneStatistics(this.relativeCombinedResults);
                        this.textBox1.Update();
                    }
                   
                }
                else
                {
                    if (this.parameterSettings.threshold == 0)
                    {
                        viewer.stackedCDRBarChart(this.relativeVDJCombinedResults, this.filenames, charter, "", "", "", this.selectedColor);
                        topGeneStatistics(this.relativeVDJCombinedResults);
                        this.textBox1.Update();
                    }
                    else
                    {
                        viewer.stackedCDRBarChart(this.relativeVDJCombinedResults, this.filenames, charter, "", "", "", this.selectedColor);
                        topGeneStatistics(this.relativeVDJCombinedResults);
                        this.textBox1.Update();
                    } 
                }
          

            backgroundWorker1.ReportProgress(100);
            this.Cursor = Cursors.Default;
        }

        private Dictionary<string, double[]> searchSelectedTopVDJClonesInFiles(List<VDJResult> fullVDJListCollection, List<TopCloneList> topCloneCollection)
        {
            // For each file's top keys, walks every file in list order, using index as that file's
            // slot. In the source file the stored top percentage is used; in other files the raw
            // count is turned into a percentage; files lacking the key keep 0. Example: file A's
            // top key X is 40% and file B has X 3 times out of 30, giving X: [40, 10].
            Dictionary<string, double[]> allMatchedCloneCollection = new Dictionary<string, double[]>();

            foreach (TopCloneList topClones in topCloneCollection)
            {
                foreach (KeyValuePair<string, double> topClone in topClones.topClones)
                {
                    int index = 0;

                    foreach (VDJResult fullVDJList in fullVDJListCollection)
                    {
                        // Files are matched by path string. index lines up with the top lists only
                        // because importProcess filled both lists in the same order.
                        if (topClones.filename != fullVDJList.filename)
                        {
                            if (fullVDJList.cloneList.ContainsKey(topClone.Key))
                            {
                                if (!allMatchedCloneCollection.ContainsKey(topClone.Key))
                                {
                                    // The array covers all files and is created at the first file
                                    // where the key is found.
                                    double[] tmpMatchedClones = new double[fullVDJListCollection.Count];
                                    for (int k = 0; k < tmpMatchedClones.Length; k++)
                                    {
                                        tmpMatchedClones[k] = 0;
                                    }

                                    allMatchedCloneCollection[topClone.Key] = tmpMatchedClones;
                                }

                                allMatchedCloneCollection[topClone.Key][index] = (double)fullVDJList.cloneList[topClone.Key] / (double)fullVDJList.totalNumberOfGenes * 100;
                            }
                        }
                        else
                        {
                            if (!allMatchedCloneCollection.ContainsKey(topClone.Key))
                            {
                                double[] tmpMatchedClones = new double[fullVDJListCollection.Count];
                                for (int k = 0; k < tmpMatchedClones.Length; k++)
                                {
                                    tmpMatchedClones[k] = 0;
                                }

                                allMatchedCloneCollection[topClone.Key] = tmpMatchedClones;
                            }

                            allMatchedCloneCollection[topClone.Key][index] = topClone.Value;
                        }

                        index++;
                    }
                }
            }

            return allMatchedCloneCollection;
        }

        private Dictionary<string, double[]> searchSelectedTopClonesInFiles(List<CDRResult> fullCloneListCollection, List<TopCloneList> topCloneCollection)
        {
            // CDR3 form of the same lookup, except that every dictionary in another file's
            // cloneList is searched. If several contain the key, the last one's value wins, and
            // the percentage always uses the file's totalNumberOfClones.
            Dictionary<string, double[]> allMatchedCloneCollection = new Dictionary<string, double[]>();

            foreach (TopCloneList topClones in topCloneCollection)
            {
                foreach (KeyValuePair<string, double> topClone in topClones.topClones)
                {
                    int index = 0;

                    foreach (CDRResult fullCloneList in fullCloneListCollection)
                    {
                        if (topClones.filename != fullCloneList.filename)
                        {

                            foreach (Dictionary<string, SequenceAnalyzer.CloneList> gappedAACDR3DataFiltered in fullCloneList.cloneList)
                            {
                                if (gappedAACDR3DataFiltered.ContainsKey(topClone.Key))
                                {
                                    if (!allMatchedCloneCollection.ContainsKey(topClone.Key))
                                    {
                                        double[] tmpMatchedClones = new double[fullCloneListCollection.Count];
                                        for (int k = 0; k < tmpMatchedClones.Length; k++)
                                        {
                                            tmpMatchedClones[k] = 0;
                                        }

                                        allMatchedCloneCollection[topClone.Key] = tmpMatchedClones;
                                    }

                                    allMatchedCloneCollection[topClone.Key][index] = (double)gappedAACDR3DataFiltered[topClone.Key].cloneCounter / (double)fullCloneList.totalNumberOfClones * 100;
                                }
                            }
                        }
                        else
                        {
                            if (!allMatchedCloneCollection.ContainsKey(topClone.Key))
                            {
                                double[] tmpMatchedClones = new double[fullCloneListCollection.Count];
                                for (int k = 0; k < tmpMatchedClones.Length; k++)
                                {
                                    tmpMatchedClones[k] = 0;
                                }

                                allMatchedCloneCollection[topClone.Key] = tmpMatchedClones;
                            }

                            allMatchedCloneCollection[topClone.Key][index] = topClone.Value;
                        }

                        index++;
                    }
                }
            }

            return allMatchedCloneCollection;
        }



        private void tabControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting the tab under the pointer on right mouse down makes the context menu's
            // close and rename act on the clicked tab rather than the previous selection.
            if ((e.Button == MouseButtons.Right))
            {
                for (int i = 0; i < tabControl1.TabCount; i++)
                {
                    if (tabControl1.GetTabRect(i).Contains(new Point(e.X, e.Y)))
                    {
                        tabControl1.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void rmv_click(object sender, EventArgs e)
        {
            // With no tabs left, SelectedTab is null.
            if (tabControl1.SelectedTab == null) return;
            // Removing the chart's tab leaves charter pointing at that chart.
            tabControl1.TabPages.Remove(tabControl1.SelectedTab);
        }

        private void rename_click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == null) return;
            // The new name is applied only on OK.
            RenameWindow rename = new RenameWindow();
            DialogResult result = rename.ShowDialog();

            if (result == DialogResult.OK) 
                {
                    this.tabControl1.SelectedTab.Text = rename.newname;
                    this.Invalidate();
                }
         }


        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Values above 100 are clamped because ProgressBar.Value throws for values above
            // Maximum, which is left at its default of 100 here. Negative values are not clamped.
            if (e.ProgressPercentage > 100)
            {
                this.progressBar1.Value = 100;
            }
            else
            {
                this.progressBar1.Value = e.ProgressPercentage;
            }

            // The import runs inside the click handler, so paint messages wait until it returns;
            // Update and Refresh paint the bar and the form right away.
            this.progressBar1.Update();
            this.Update();
            this.Refresh();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Expects a BackgroundWorkerObject as the argument; any other type makes the cast
            // throw InvalidCastException.
            BackgroundWorkerObject argList = (BackgroundWorkerObject)e.Argument;
  
            this.importProcess(argList.filenames);
        }



        private void colorButton_Click(object sender, EventArgs e)
        {
            // Colours are capped at the number of listed files, one per sample.
            if (this.colorListBox.Items.Count < this.listBox1.Items.Count)
            {
                DialogResult colorResult = this.colorDialog1.ShowDialog();

                if (colorResult == DialogResult.OK)
                {
                    // The int list is what the chart receives; the list box shows only the colour
                    // names.
                    this.selectedColor.Add(this.colorDialog1.Color.ToArgb());
                    this.colorListBox.Items.Add(this.colorDialog1.Color.Name);
                    this.colorListBox.Refresh();
                }
            }
            else
            {
                MessageBox.Show("You can only select as many colors as files are loaded in!", "Warning");
            }
        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            // Redraws the latest chart from the stored merged results, using the typed title and
            // axis labels and the current colours. The run's combination setting decides which
            // dictionary is drawn.
            if (this.parameterSettings.combinationValue.Contains("CDR"))
            {
                viewer.stackedCDRBarChart(this.relativeCombinedResults, this.filenames, charter, titelTextbox.Text, xAxisTextbox.Text, yAxisTextbox.Text, this.selectedColor);
            }
            else
            {
                viewer.stackedCDRBarChart(this.relativeVDJCombinedResults, this.filenames, charter, titelTextbox.Text, xAxisTextbox.Text, yAxisTextbox.Text, this.selectedColor);
            }
        }

        private void deleteColorList_Click(object sender, EventArgs e)
        {
            // Both lists are cleared together so they stay in step; the chart is not redrawn until
            // update is pressed.
            this.colorListBox.Items.Clear();
            this.colorListBox.Refresh();
            this.selectedColor.Clear();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.progressBar1.Value = 100;
        }

        private void downloadButton_Click(object sender, EventArgs e)
        {
            // The filter affects only the file name offered; the image is always written as JPEG.
            this.saveFileDialog1.Filter = "JPEG (*.jpeg)|*.jpeg|All files (*.*)|*.*";

            DialogResult dresult = this.saveFileDialog1.ShowDialog();

            if (dresult == DialogResult.OK)
            {
                // Only the exact lowercase ".jpeg" ending is recognised: "plot" becomes
                // "plot.jpeg", while "plot.jpg" becomes "plot.jpg.jpeg" and "PLOT.JPEG" becomes
                // "PLOT.JPEG.jpeg".
                string path = this.saveFileDialog1.FileName;

                // The dialog adds .jpeg itself under the JPEG filter; the name gets it once.
                this.charter.SaveImage(path.EndsWith(".jpeg") ? path : path + ".jpeg", ImageFormat.Jpeg);
            }
        }


        /// <summary>
        /// safes result
        /// </summary>
        public class ResultHistogram
        {
            /// <summary>
            /// Plain holder for a file name with a list of type names and a list of counts; nothing
            /// in this class ties the two lists together.
            /// </summary>
            private string fileName;
            private List<string> vdjTypes;
            private List<int> countTypes;

            public ResultHistogram()
            {
            }

            public string filename
            {
                get { return this.fileName; }
                set { this.fileName = value; }
            }

            public List<string> VDJTypes
            {
                get { return this.vdjTypes; }
                set { this.vdjTypes = value; }
            }

            public List<int> counts
            {
                get { return this.countTypes; }
                set { this.countTypes = value; }
            }
        }

        public class TopCloneList
        {
            /// <summary>
            /// Maps each selected key to its percentage of the file's total, as computed by the
            /// top-selection methods.
            /// </summary>
            private Dictionary<string, double> topCloneList;
            /// <summary>
            /// Path of the source file; the search methods compare it with each full result's
            /// filename to find the file's own slot.
            /// </summary>
            private string fileName;

            public Dictionary<string, double> topClones
            {
                get { return this.topCloneList; }
                set { this.topCloneList = value; }
            }
            public string filename
            {
                get { return this.fileName; }
                set { this.fileName = value; }
            }
        }


        class CDRResult
        {
            private string fileName;
            /// <summary>
            /// One or more clone dictionaries from SequenceAnalyzer. The merge, top-selection and
            /// total code read only the first.
            /// </summary>
            private List<Dictionary<string, SequenceAnalyzer.CloneList>> cloneSaver;
            private int sequenceAmount;
            /// <summary>
            /// Divisor for every CDR3 percentage of this file.
            /// </summary>
            private int cloneAmount;

            public string filename
            {
                get { return this.fileName; }
                set { this.fileName = value; }
            }
            public List<Dictionary<string, SequenceAnalyzer.CloneList>> cloneList
            {
                get { return this.cloneSaver; }
                set { this.cloneSaver = value; }
            }
            public int sequenceNumber
            {
                get { return this.sequenceAmount; }
                set { this.sequenceAmount = value; }
            }
            public int totalNumberOfClones
            {
                get { return this.cloneAmount; }
                set { this.cloneAmount = value; }
            }
        }

        class VDJResult
        {
            private string fileName;
            /// <summary>
            /// Sum of all counts in cloneList, used as the divisor for every percentage of this
            /// file.
            /// </summary>
            private int totalGenes;
            /// <summary>
            /// Maps each gene combination to its count, including keys added by dictComparer.
            /// </summary>
            private Dictionary<string, int> cloneLists;

            public string filename
            {
                get { return this.fileName; }
                set { this.fileName = value; }
            }

            public int totalNumberOfGenes
            {
                get { return this.totalGenes; }
                set { this.totalGenes = value; }
            }

            public Dictionary<string, int> cloneList
            {
                get { return this.cloneLists; }
                set { this.cloneLists = value; }
            }
        }
    }
}
