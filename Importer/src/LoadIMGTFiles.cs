using Ionic.Crc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ionic.Zip;

namespace Importer
{
    /// <summary>
    /// Loads tab-separated tables out of one zip archive, or several for merging. Each instance
    /// holds the entry names, the parsed tables and how many rows had no result.
    /// </summary>
    public class LoadIMGTFiles
    {
        // Fields
        public string fileName;
        /// <summary>
        /// Entry names of the single archive, in archive order. Every constructor except the list
        /// one fills this first, and the import methods search it by substring.
        /// </summary>
        public List<string> files;
        public MySequenceData mySequenceData;
        public MySequenceData gappedData;
        public MySequenceData ungappedData;
        public MySequenceData gappedAAData;
        public MySequenceData ungappedAAData;
        public String receptorCell { set; get; }
        public String patientID { set; get; }
        public String dataInformation { set; get; }
        public List<String> fileNameCollection = new List<String>();
        /// <summary>
        /// One list of entry names per archive, kept in the same order as fileNameCollection.
        /// </summary>
        public List<List<string>> filesMultiple = new List<List<string>>();
        public List<MySequenceData> mySequenceDataMerger = new List<MySequenceData>();
        public List<MySequenceData> gappedDataMerger = new List<MySequenceData>();
        public List<MySequenceData> ungappedDataMerger = new List<MySequenceData>();
        /// <summary>
        /// Set by the last gapped or amino acid table read, so a later read overwrites an earlier
        /// count.
        /// </summary>
        public int counterGappedNoResult { get; set; }
        public int counterSummaryNoResult { get; set; }
        public int wellThreshold { get; set; }
        /// <summary>
        /// Only some constructors create this. The reduced readers and the header parser
        /// dereference it, so they fail unless it was set.
        /// </summary>
        public HeadersContainer headers;

        // Methods
        public LoadIMGTFiles(string filename)
        {
            // headers is left null here, so only import(), whose readers take whole rows, can
            // follow.
            files = extractCompressedFileIonic(filename);
            fileName = filename;
        }
        /// <summary>
        /// Init the gapped aa sequences only so we don't execute every method
        /// </summary>
        /// <param name="filename">
        /// Filename to parse
        /// </param>
        /// <param name="code">
        /// any code
        /// </param>
        public LoadIMGTFiles(string filename, string code)
        {
            headers = new HeadersContainer();
            files = extractCompressedFileIonic(filename);
            fileName = filename;
            // Only the gapped amino acid table is read; the code argument is not used.
            importGappedAA();
        }
        /// <summary>
        /// Loads the summary file and the gapped or ungapped amino acid file of the archive
        /// </summary>
        /// <param name="filename">Name of file, note a lot of files are contained in a zip.. Go inside the gapped-aa file</param>
        /// <param name="gapped">Option to decide whether Fine-Grained or Coarse gapped; we don't use Coarse since Nt sequences also grouped already</param>
        /// <param name="genetype">The gene type picked by user; only used for filtering</param>
        public LoadIMGTFiles(string filename, bool gapped, string genetype)
        {
            receptorCell = genetype;
            files = extractCompressedFileIonic(filename);
            fileName = filename;
            headers = new HeadersContainer();
            // genetype is only stored in receptorCell; filtering happens elsewhere.
            importSummaryVDJ(gapped);
        }
        public LoadIMGTFiles(string filename, bool gapped)
        {
            files = extractCompressedFileIonic(filename);
            fileName = filename;
            import(gapped);
        }
        /// <summary>
        /// Loads the summary file and the gapped or ungapped amino acid file of the archive
        /// </summary>
        /// <param name="filename">Name of file, note a lot of files are contained in a zip.. Go inside the gapped-aa file</param>
        /// <param name="gapped">Option to decide whether Fine-Grained or Coarse gapped; we don't use Coarse since Nt sequences also grouped already</param>
        /// <param name="option"> which level, aa-, nt-level receptors </param>
        public LoadIMGTFiles(string filename, bool gapped, int option)
        {
            files = extractCompressedFileIonic(filename);
            fileName = filename;
            headers = new HeadersContainer();
            // option is not used, so this behaves like the gapped constructor apart from
            // receptorCell.
            importSummaryVDJ(gapped);
        }
        /// <summary>
        /// Filenames will be major ordered such that the first x files will be to merge for each level
        /// </summary>
        /// <param name="filenames">A list of files</param>
        /// <param name="gapped">Option of user as to coarse or fined grained gapped files</param>
        public LoadIMGTFiles(List<String> filenames, bool gapped)
        {
            foreach (string item in filenames)
            {
                // Each archive is opened once just to list its entries. The files are opened again
                // when tables are read.
                filesMultiple.Add(extractCompressedFileIonic(item));
            }
            fileNameCollection = filenames;
            // fileNameCollection has to be assigned before importMerge, because
            // extractSummaryFileMerger reads from it.
            importMerge(gapped);
        }
        /// <summary>
        /// Helper to call all importer functions, and assign data to main container which we can use globally
        /// Note that we call each extraction based on a boolean test
        /// </summary>
        /// <param name="gapped">Option of user as to coarse or fined grained gapped files</param>
        public void importMerge(bool gapped)
        {
            List<String> listGappedNt = new List<String>();
            List<String> listUngappedNt = new List<String>();
            List<String> listSummary = new List<String>();

            for (int i = 0; i < filesMultiple.Count; i++)
            {
                for (int j = 0; j < filesMultiple.ElementAt(i).Count; j++)
                {
                    // An entry name already read from every archive is not read again.
                    if (listGappedNt.Concat(listUngappedNt).Concat(listSummary).Contains(filesMultiple.ElementAt(i).ElementAt(j))) continue;
                    // The checks are exclusive and the Summary check comes last. An entry name
                    // matching an earlier pattern is never also read as a summary.
                    if (filesMultiple.ElementAt(i).ElementAt(j).Contains("IMGT-gapped-nt") && gapped == true)
                    {
                        listGappedNt.Add(filesMultiple.ElementAt(i).ElementAt(j));
                        // The name found in one archive is searched for in every archive of the
                        // collection, so each result holds one table per archive that has that
                        // entry, and each name gives one result.
                        gappedDataMerger.Add(extractSummaryFileMerger(filesMultiple.ElementAt(i).ElementAt(j)));
                    }
                    else if (filesMultiple.ElementAt(i).ElementAt(j).Contains("Nt-sequences") && gapped == false)
                    {
                        listUngappedNt.Add(filesMultiple.ElementAt(i).ElementAt(j));
                        ungappedDataMerger.Add(extractSummaryFileMerger(filesMultiple.ElementAt(i).ElementAt(j)));
                    }
                    else if (filesMultiple.ElementAt(i).ElementAt(j).Contains("_Summary_"))
                    {
                        listSummary.Add(filesMultiple.ElementAt(i).ElementAt(j));
                        mySequenceDataMerger.Add(extractSummaryFileMerger(filesMultiple.ElementAt(i).ElementAt(j)));
                    }
                }
            }
        }
        /// <summary>
        /// Helper to call all importer functions, and assign data to main container which we can use globally
        /// Note that we call each extraction based on a boolean test
        /// For this instance, we will strictly focus on gapped amino acids
        /// </summary>
        public void importGappedAA()
        {
            for (int i = 0; i < files.Count; i++)
            {
                // If several entries match, the last one in archive order wins. If none match,
                // gappedAAData stays null.
                if (files[i].Contains("IMGT-gapped-AA")) { gappedAAData = extractGappedFileReducedIonic(files[i], true); }
            }
        }
        /// <summary>
        /// Helper to call all importer functions, and assign data to main container which we can use globally
        /// Note that we call each extraction based on a boolean test
        /// For this instance, we will strictly focus on the summary and amino acid files
        /// </summary>
        /// <param name="gapped">Option of user as to coarse or fined grained gapped files</param>
        public void importSummaryVDJ(bool gapped)
        {
            for (int i = 0; i < files.Count; i++)
            {
                if (files[i].Contains("_Summary_")) { mySequenceData = extractSummaryFileReducedIonic(files[i]); }
                // With gapped false this branch is skipped and ungappedAAData is loaded instead.
                // Only one of the two amino acid tables is filled.
                if (files[i].Contains("IMGT-gapped-AA") && gapped == true) { gappedAAData = extractGappedFileReducedIonic(files[i], gapped); }
                if (files[i].Contains("AA-sequences") && gapped == false) { ungappedAAData = extractGappedFileReducedIonic(files[i], gapped); }
            }
        }
        private MySequenceData extractSummaryFileReducedIonic(String textFileName)
        {
            MySequenceData mySequenceData = new MySequenceData();
            MySequence mySequence = new MySequence();
            mySequence.data = new List<string[]>();
            mySequenceData.summaryData = new List<MySequence>();
            int counter = 0;

            // Opens the archive by fileName, not by textFileName. The reader maps column names to
            // positions from the header line.
            using (FileStream fsInput = new FileStream(fileName, FileMode.Open))
            using (ZipFile file = ZipFile.Read(fsInput))
            {
                var reader = positionHeaderParserIonic(file, textFileName);
                //execute over all zip files/select a specific that we want
                var entries = file.Entries;
                for (int i = 0; i < entries.Count; i++)
                {
                    //Don't extract the whole file, just split file at a time to avoid storing too much in memory
                    if (entries.ElementAt(i).FileName.Contains(textFileName))
                    {
                        //Splitting it by line also helps keep memory down/smaller chunks
                        using (StreamReader mySR = new StreamReader(entries.ElementAt(i).OpenReader()))
                        {
                            while (!mySR.EndOfStream)
                            {
                                string lines = mySR.ReadLine();
                                // Blank lines are skipped. Every other line needs at least three
                                // tab fields, or tokens[2] throws.
                                if (lines != "")
                                {
                                    var tokens = lines.Split('\t');
                                    // Column 2 is checked by position, not by header name. The
                                    // header line itself is kept as a data row unless its third
                                    // field reads "No result".
                                    if (!tokens[2].Contains("No result"))
                                    {
                                        // Column order here is fixed: number, id, functionality,
                                        // V, J, D, CDR3 length, comment, sequence. Readers of the
                                        // rows depend on it. A header missing from the table
                                        // throws KeyNotFoundException.
                                        string[] container = new string[] {
                                                tokens[reader[headers.SequenceNumber]],
                                                tokens[reader[headers.SequenceID]],
                                                tokens[reader[headers.Functionality]],
                                                tokens[reader[headers.VGene]],
                                                tokens[reader[headers.JGene]],
                                                tokens[reader[headers.DGene]],
                                                //CDR3-IMGT length
                                                tokens[reader[headers.CDR3ImgtLength]],
                                                tokens[reader[headers.Comment]],
                                                tokens[reader[headers.Sequence]]
                                        };

                                        mySequence.data.Add(container);
                                    }
                                    else
                                    {
                                        counter++;
                                    }
                                }
                            }
                        }
                    }
                }

                // All matching entries go into one MySequence, even when several entry names
                // contain textFileName.
                mySequenceData.summaryData.Add(mySequence);
                this.counterSummaryNoResult = counter;
            }

            return mySequenceData;

        }

        public void import(bool gapped)
        {
            for (int i = 0; i < files.Count; i++)
            {
                // This is a separate if, not part of the else-if chain. An entry matching both
                // "Nt-sequences" and a later pattern is read twice.
                if (files[i].Contains("Nt-sequences") && gapped == false) { ungappedData = extractSummaryFile(files[i]); }
                if (files[i].Contains("_Summary_")) { mySequenceData = extractSummaryFile(files[i]); }
                else if (files[i].Contains("IMGT-gapped-AA") && gapped == true) { gappedAAData = extractSummaryFile(files[i]); }
                else if (files[i].Contains("_AA-sequences") && gapped == false) { ungappedAAData = extractSummaryFile(files[i]); }
            }
        }
        /// <summary>
        /// Reads the matching text file from every archive of the collection and returns its tab separated rows, one MySequence per archive
        /// </summary>
        /// <param name="textFileName">Category/Text file denoting type of information</param>
        public MySequenceData extractSummaryFileMerger(string textFileName)
        {
            MySequenceData mySequenceData = new MySequenceData();
            mySequenceData.summaryData = new List<MySequence>();
            // Reads every archive of the collection for each entry name, so a merge of n names
            // opens each archive n times.
            for (int k = 0; k < fileNameCollection.Count; k++)
            {
                using (FileStream fsInput = new FileStream(fileNameCollection.ElementAt(k), FileMode.Open))
                using (ZipFile file = ZipFile.Read(fsInput))
                {
                    MySequence mySequenceMerger = new MySequence();
                    mySequenceMerger.data = new List<string[]>();
                    //execute over all zip files/select a specific that we want
                    var entries = file.Entries;
                    for (int i = 0; i < entries.Count; i++)
                    {
                        //Don't extract the whole file, just split file at a time to avoid storing too much in memory
                        if (entries.ElementAt(i).FileName.Contains(textFileName))
                        {
                            //Splitting it by line also helps keep memory down/smaller chunks
                            using (StreamReader mySR = new StreamReader(entries.ElementAt(i).OpenReader()))
                            {
                                while (!mySR.EndOfStream)
                                {
                                    string lines = mySR.ReadLine();
                                    if (lines != "")
                                    {
                                        var tokens = lines.Split('\t');
                                        // Whole rows are kept, header included. "No result" rows
                                        // are neither filtered nor counted.
                                        mySequenceMerger.data.Add(tokens);
                                    }
                                }
                            }
                        }
                    }
                    //avoid empty files
                    if (mySequenceMerger.data.Count != 0)
                    {
                        mySequenceData.summaryData.Add(mySequenceMerger);
                    }
                }
            }
            return mySequenceData;
        }
        public MySequenceData extractGappedFileReducedIonic(string textFileName, bool gapped)
        {
            MySequenceData mySequenceData = new MySequenceData();
            MySequence mySequence = new MySequence();
            mySequence.data = new List<string[]>();
            mySequenceData.summaryData = new List<MySequence>();
            int counterGapped = 0;

            using (FileStream fsInput = new FileStream(fileName, FileMode.Open))
            using (ZipFile file = ZipFile.Read(fsInput))
            {
                //execute over all zip files/select a specific that we want
                var entries = file.Entries;
                var reader = positionHeaderParserIonic(file, textFileName);
                for (int i = 0; i < entries.Count; i++)
                {
                    //Don't extract the whole file, just split file at a time to avoid storing too much in memory
                    if (entries.ElementAt(i).FileName.Contains(textFileName))
                    {
                        //Splitting it by line also helps keep memory down/smaller chunks
                        using (StreamReader mySR = new StreamReader(entries.ElementAt(i).OpenReader()))
                        {
                            while (!mySR.EndOfStream)
                            {
                                string lines = mySR.ReadLine();
                                if (lines != "")
                                {
                                    var tokens = lines.Split('\t');
                                    if (!tokens[2].Contains("No result"))
                                    {
                                        // Both branches currently build the same seven columns:
                                        // number, id, functionality, V gene, CDR3, CDR1, CDR2.
                                        if (!gapped)
                                        {
                                            string[] container = new string[] {
                                                tokens[reader[headers.SequenceNumber]],
                                                tokens[reader[headers.SequenceID]],
                                                tokens[reader[headers.Functionality]],
                                                tokens[reader[headers.VGeneGapped]],
                                                tokens[reader[headers.CDR3]],
                                                tokens[reader[headers.CDR1]],
                                                tokens[reader[headers.CDR2]]
                                            };
                                            mySequence.data.Add(container);
                                        }
                                        else
                                        {
                                            string[] container = new string[] {
                                                tokens[reader[headers.SequenceNumber]],
                                                tokens[reader[headers.SequenceID]],
                                                tokens[reader[headers.Functionality]],
                                                tokens[reader[headers.VGeneGapped]],
                                                tokens[reader[headers.CDR3]],
                                                tokens[reader[headers.CDR1]],
                                                tokens[reader[headers.CDR2]]
                                            };
                                            mySequence.data.Add(container);
                                        }
                                    }
                                    else
                                    {
                                        counterGapped++;
                                    }
                                }
                            }
                        }
                    }
                }
                mySequenceData.summaryData.Add(mySequence);
                this.counterGappedNoResult = counterGapped;
            }

            return mySequenceData;
        }
        public MySequenceData extractGappedFileReduced(string textFileName, bool gapped)
        {
            MySequenceData mySequenceData = new MySequenceData();
            MySequence mySequence = new MySequence();
            mySequence.data = new List<string[]>();
            mySequenceData.summaryData = new List<MySequence>();
            int counterGapped = 0;

            using (FileStream fsInput = new FileStream(fileName, FileMode.Open))
            using (ZipFile file = ZipFile.Read(fsInput))
            {
                //execute over all zip files/select a specific that we want
                var entries = file.Entries;
                var reader = positionHeaderParserIonic(file, textFileName);
                for (int i = 0; i < entries.Count; i++)
                {
                    //Don't extract the whole file, just split file at a time to avoid storing too much in memory
                    if (entries.ElementAt(i).FileName.Contains(textFileName))
                    {
                        //Splitting it by line also helps keep memory down/smaller chunks
                        using (StreamReader mySR = new StreamReader(entries.ElementAt(i).OpenReader()))
                        {
                            while (!mySR.EndOfStream)
                            {
                                string lines = mySR.ReadLine();
                                if (lines != "")
                                {
                                    var tokens = lines.Split('\t');
                                    if (!tokens[2].Contains("No result"))
                                    {
                                        if (!gapped)
                                        {
                                            // This array is never added to the table. With gapped
                                            // false, only "No result" rows are counted.
                                            string[] container = new string[3] {
                                                tokens[reader[headers.Functionality]],
                                                tokens[reader[headers.CDR3]],
                                                null
                                            };
                                        }
                                        else
                                        {
                                            string[] container = new string[] {
                                                tokens[reader[headers.SequenceNumber]],
                                                tokens[reader[headers.SequenceID]],
                                                tokens[reader[headers.Functionality]],
                                                tokens[reader[headers.VGeneGapped]],
                                                tokens[reader[headers.CDR3]],
                                                tokens[reader[headers.CDR1]],
                                                tokens[reader[headers.CDR2]]
                                            };
                                            mySequence.data.Add(container);
                                        }
                                    }
                                    else
                                    {
                                        counterGapped++;
                                    }
                                }
                            }
                        }
                    }
                }
                mySequenceData.summaryData.Add(mySequence);
                this.counterGappedNoResult = counterGapped;
            }

            return mySequenceData;
        }
        /// <summary>
        /// All column names the reduced readers may ask for. The header parser looks up positions
        /// only for these.
        /// </summary>
        private List<String> headerContainer()
        {
            List<String> candidateHeaders = new List<string>();
            candidateHeaders.Add(headers.SequenceNumber);
            candidateHeaders.Add(headers.SequenceID);
            candidateHeaders.Add(headers.Functionality);
            candidateHeaders.Add(headers.VGene);
            candidateHeaders.Add(headers.JGene);
            candidateHeaders.Add(headers.DGene);
            candidateHeaders.Add(headers.CDR3ImgtLength);
            candidateHeaders.Add(headers.Comment);
            candidateHeaders.Add(headers.Sequence);
            candidateHeaders.Add(headers.VGeneGapped);
            candidateHeaders.Add(headers.CDR1);
            candidateHeaders.Add(headers.CDR2);
            candidateHeaders.Add(headers.CDR3);
            return candidateHeaders;
        }

        public Dictionary<String, int> positionHeaderParserIonic(ZipFile file, String textFileName)
        {
            Dictionary<String, int> reader = new Dictionary<string, int>();
            List<String> candidateHeaders = headerContainer();

            var entries = file.Entries;

            for (int i = 0; i < entries.Count; i++)
            {
                if (entries.ElementAt(i).FileName.Contains(textFileName))
                {
                    //Splitting it by line also helps keep memory down/smaller chunks
                    using (StreamReader mySR = new StreamReader(entries.ElementAt(i).OpenReader()))
                    {
                        // Scans every line of every matching entry, not just the first one. A
                        // later line containing a header name overwrites the position found
                        // earlier.
                        while (!mySR.EndOfStream)
                        {
                            string lines = mySR.ReadLine();
                            if (lines != "")
                            {
                                var tokens = lines.Split('\t');
                                foreach (String item in candidateHeaders)
                                {
                                    if (tokens.Contains(item))
                                    {
                                        // Array.IndexOf gives the first occurrence. If a name
                                        // repeats within a line, the leftmost column is used.
                                        reader[item] = Array.IndexOf(tokens, item);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return reader;
        }
        public MySequenceData extractSummaryFile(String textFileName)
        {
            MySequenceData mySequenceData = new MySequenceData();
            MySequence mySequence = new MySequence();
            mySequence.data = new List<string[]>();
            mySequenceData.summaryData = new List<MySequence>();
            // Never incremented, so this resets counterGappedNoResult to 0 after a full read.
            int counterGapped = 0;

            using (FileStream fsInput = new FileStream(fileName, FileMode.Open))
            using (ZipFile file = ZipFile.Read(fsInput))
            {
                //execute over all zip files/select a specific that we want
                var entries = file.Entries;
                for (int i = 0; i < entries.Count; i++)
                {
                    //Don't extract the whole file, just split file at a time to avoid storing too much in memory
                    if (entries.ElementAt(i).FileName.Contains(textFileName))
                    {
                        //Splitting it by line also helps keep memory down/smaller chunks
                        using (StreamReader mySR = new StreamReader(entries.ElementAt(i).OpenReader()))
                        {
                            while (!mySR.EndOfStream)
                            {
                                string lines = mySR.ReadLine();
                                if (lines != "")
                                {
                                    var tokens = lines.Split('\t');
                                    // Rows are taken whole, with the header and "No result" rows
                                    // included.
                                    mySequence.data.Add(tokens);
                                }
                            }
                        }
                    }
                }
                mySequenceData.summaryData.Add(mySequence);
                this.counterGappedNoResult = counterGapped;
            }
            return mySequenceData;
        }
        public String extractLinesSelectedFile(String textFileName)
        {
            string preview = "";
            using (FileStream fsInput = new FileStream(fileName, FileMode.Open))
            using (ZipFile file = ZipFile.Read(fsInput))
            {
                //execute over all zip files/select a specific that we want
                var entries = file.Entries;
                for (int i = 0; i < entries.Count; i++)
                {
                    if (entries.ElementAt(i).FileName.Contains(textFileName))
                    {
                        // A single Read call may return fewer than 4000 bytes. Only a prefix is
                        // decoded, and the last matching entry replaces earlier ones.
                        var zipStream = entries.ElementAt(i).OpenReader();
                        byte[] buffer = new byte[4000];
                        int bytesRead = zipStream.Read(buffer, 0, buffer.Length);
                        // A multi-byte UTF-8 character cut at the end of the buffer decodes as a
                        // replacement character.
                        preview = System.Text.Encoding.UTF8.GetString(buffer, 0, bytesRead);
                    }
                }
            }
            return preview;
        }

        public List<String> extractCompressedFileIonic(String filename)
        {
            List<String> entryNames = new List<string>();
            using (FileStream fsInput = new FileStream(filename, FileMode.Open))
            using (ZipFile file = ZipFile.Read(fsInput))
            {
                var entries = file.Entries;
                for (int i = 0; i < entries.Count; i++)
                {
                    // Entries whose name is empty are left out of the listing.
                    if (entries.ElementAt(i).FileName != "")
                    {
                        entryNames.Add(entries.ElementAt(i).FileName);
                    }
                }
                return entryNames;
            }
        }
    }
}
