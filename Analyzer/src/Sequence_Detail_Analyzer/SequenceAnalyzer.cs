/*
 * Turns the sequence summary tables held by a loader into functionality counts, clone and
 * clonotype dictionaries, gene usage lists and diversity ratios, and can write some of them to CSV
 * files. Each constructor picks a pipeline. Rows flow from the loader's nucleotide or
 * gapped/ungapped amino-acid data through the extract and filter methods, which group rows by a
 * key column and count them. The results land in the shared basicInformation object. Order
 * matters: functionalityCollection must be set before basicsFiller, and basicsFiller before
 * cloneFiller, because each reads what the step before it stored. The basicFile and cdr flags
 * decide which files printCloneLists writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Importer;
using Analyzer;
using Forms_Transplant;
using Forms_Transplant.GUI_Forms;

namespace Analyzer.Sequence_Detail_Analyzer
{
    /// <summary>
    /// Holds one loader and the SequenceBasics filled from it; most methods read this.loader and
    /// write into this.basicInformation, so an instance is tied to one loaded sample. The public
    /// extract and filter methods, and createDiversityClones, work only on the MySequenceData
    /// passed to them and leave the instance state alone.
    /// </summary>
    public class SequenceAnalyzer
    {
        /// <summary>
        /// Source of every table read here: mySequenceData, gappedAAData, ungappedAAData, patientID
        /// and counterSummaryNoResult. Most methods dereference it without a check, so it has to be
        /// set before they run.
        /// </summary>
        public LoadIMGTFiles loader;
        /// <summary>
        /// Result object shared by the filling methods; several of them replace it with the object
        /// they return, which is the same instance they were given and filled in place.
        /// </summary>
        public SequenceBasics basicInformation;
        /// <summary>
        /// Replaced by each new GenAllelInfo built in setBasics, setBasicInformation and
        /// doAllelCalculations, so it holds whichever was built last.
        /// </summary>
        public GenAllelInfo vdjGeneAllelInformation;
        public GenAllelInfo vdjGeneAllelInformationProductive;
        /// <summary>
        /// Backs basicFile; printCloneLists writes the basics file only when it is true. Of the
        /// constructors, only the one taking basics and cdr sets it; elsewhere it keeps the default
        /// false unless the property is set.
        /// </summary>
        private bool basicFile_;
        /// <summary>
        /// Backs cdr; printCloneLists writes the CDR quantities file only when it is true, and like
        /// basicFile it is set only by the constructor taking both flags.
        /// </summary>
        private bool cdr_;

        public bool basicFile
        {
            get { return basicFile_; }
            set { basicFile_ = value; }
        }

        public bool cdr
        {
            get { return cdr_; }
            set { cdr_ = value; }
        }

        /// <summary>
        /// Leaves loader and basicInformation null, so only methods that take their data as a
        /// parameter, such as the extract and filter methods and createDiversityClones, can be used
        /// on such an instance.
        /// </summary>
        public SequenceAnalyzer() { }
        /// <summary>
        /// Base Summary Calculator
        /// </summary>
        /// <param name="loader"></param>
        /// <param name="basics"></param>
        /// <param name="cdr"></param>
        /// <param name="sequenceFile"></param>
        public SequenceAnalyzer(LoadIMGTFiles loader, bool basics, bool cdr, bool sequenceFile = true)
        {
            // The flags are stored before setBasicInformationMultiImport runs because that call
            // ends in printCloneLists, which reads basicFile and cdr to decide what to write. This
            // pipeline builds only the functionality summary and the CDR3 clone list; counts,
            // diversities and gene lists are not computed here.
            this.loader = loader;
            this.basicInformation = new SequenceBasics();
            this.basicFile = basics;
            this.cdr = cdr;

            this.setBasicInformationMultiImport(sequenceFile);

        }

        public SequenceAnalyzer(LoadIMGTFiles loader, bool sequenceFile, string gene, string tag, string functionality)
        {
            this.loader = loader;
            this.basicInformation = new SequenceBasics();
            // A tag of exactly "clone" passes gene to setCloneBasics as the clonotype name (a
            // value containing "CDR" or "VJ", or anything else for nucleotide clones); any other
            // tag passes it to setBasics as its gene/allel switch. Neither path calls
            // printCloneLists, so no files are written.
            if (tag == "clone")
            {
                this.setCloneBasics(sequenceFile, gene, functionality);
            }
            else
            {
                this.setBasics(sequenceFile, gene);
            }
        }

        public SequenceAnalyzer(LoadIMGTFiles loader, bool sequenceFile = true)
        {
            this.loader = loader;
            this.basicInformation = new SequenceBasics();

            // Runs the full pipeline in setBasicInformation. basicFile and cdr keep their default
            // false, so the printCloneLists call inside it creates the output directory but writes
            // no file.
            this.setBasicInformation(sequenceFile);
        }

        /// <summary>
        /// The extracted data is not stored in this object. With
        /// sequenceFile set, files needs at least two entries; otherwise at least three, since
        /// index 2 is read.
        /// </summary>
        public SequenceAnalyzer(string filename, List<string> files, bool sequenceFile = false)
        {
            // The loader gets the same flag it was built with, then two summary files: files[0]
            // always, plus files[1] for sequence files or files[2] otherwise.
            LoadIMGTFiles loader = new LoadIMGTFiles(filename, sequenceFile);
            loader.extractSummaryFile(files[0]);
            if (sequenceFile)
            {
                loader.extractSummaryFile(files[1]);
            }
            else
            {
                loader.extractSummaryFile(files[2]);
            }
        }

        private void setBasicInformationMultiImport(bool sequenceFile)
        {
            // summaryNTListFillerMultiFileImport fills this.basicInformation in place and returns
            // it, so the assignment keeps the same instance.
            this.basicInformation = this.summaryNTListFillerMultiFileImport(sequenceFile);
        }

        public void setBasics(bool sequenceFile, string gene)
        {
            // functionalityCollection must be filled first: basicsFiller reads its first element
            // to get the per-class sequence counts.
            this.basicInformation.functionalityCollection = SequenceAnalyzer.extractFunctionalitySummary(this.loader.mySequenceData);
            this.basicInformation = this.basicsFiller(this.basicInformation);

            // GenAllelInfo is built with an empty functionality string and the gene argument as
            // its type; the code below reads its first group at index 1 for "allel" and at index 0
            // for any other value.
            this.vdjGeneAllelInformation = new GenAllelInfo(this.loader.mySequenceData, "", gene);

            if (gene == "allel")
            {
                // For "allel" the allel lists are filled and the gene lists are left as they were;
                // for any other value the gene lists are replaced. Each list entry is name, count
                // and percent joined by tabs, built by setVDJGeneInformation.
                this.basicInformation.vAllelList = setVDJGeneInformation(this.basicInformation.vGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(1).vGeneInformation);
                this.basicInformation.dAllelList = setVDJGeneInformation(this.basicInformation.dGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(1).dGeneInformation);
                this.basicInformation.jAllelList = setVDJGeneInformation(this.basicInformation.jGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(1).jGeneInformation);
            }
            else
            {
                this.basicInformation.vGenList = setVDJGeneInformation(this.basicInformation.vGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).vGeneInformation);
                this.basicInformation.dGenList = setVDJGeneInformation(this.basicInformation.dGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).dGeneInformation);
                this.basicInformation.jGenList = setVDJGeneInformation(this.basicInformation.jGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).jGeneInformation);
            }
        }

        public List<Dictionary<string, CloneList>> selectClonalitySelection(MySequenceData data, string clonotype, string functionality)
        {
            // Matching is exact and case sensitive: the clonotype must contain "CDR" and
            // functionality must be one of the upper-case words "PRODUCTIVE", "UNPRODUCTIVE" or
            // "UNKNOWN"; any other combination, including lower-case input, returns this empty
            // list. Each accepted word is passed on in lower case plus the same word with " (see
            // comment)", the two forms compared against column 2 of the data rows.
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();
            if (clonotype.Contains("CDR") && functionality == "PRODUCTIVE")
            {
                retList = this.extractFunctionalitySequences(data, clonotype, "productive", "productive (see comment)");
            }
            else if (clonotype.Contains("CDR") && functionality == "UNPRODUCTIVE")
            {
                retList = this.extractFunctionalitySequences(data, clonotype, "unproductive", "unproductive (see comment)");
            }
            else if (clonotype.Contains("CDR") && functionality == "UNKNOWN")
            {
                retList = this.extractFunctionalitySequences(data, clonotype, "unknown", "unknown (see comment)");
            }
            return retList;
        }


        /// <summary>
        /// Used for the diversity measure
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sequenceFile"></param>
        /// <param name="clonotype"></param>
        /// <param name="functionality"></param>
        /// <returns>clonesList</returns>
        public List<Dictionary<string, CloneList>> createDiversityClones(MySequenceData data, bool sequenceFile, string clonotype, string functionality)
        {
            // A local SequenceBasics serves only as a holder for the result, so nothing is stored
            // on the instance and the call works on whatever data is passed in.
            SequenceBasics basicInformation = new SequenceBasics();
            basicInformation.clonesList = new List<Dictionary<string, CloneList>>();

            // The tests run in order, so a clonotype containing both "CDR" and "VJ" takes the CDR
            // branch, and one containing neither is grouped by the full sequence cell.
            if (clonotype.Contains("CDR"))
            {
                // Both sides of sequenceFile make the same calls on data as passed, so whether
                // gapped or ungapped rows are grouped depends only on the data argument.
                if (sequenceFile)
                {

                    if (functionality != "all")
                    {
                        basicInformation.clonesList = this.selectClonalitySelection(data, clonotype, functionality);
                    }
                    else
                    {
                        basicInformation.clonesList = this.extractAllCDRSequences(data, clonotype);
                    }

                }
                else
                {
                    if (functionality != "all")
                    {
                        basicInformation.clonesList = this.selectClonalitySelection(data, clonotype, functionality);
                    }
                    else
                    {
                        basicInformation.clonesList = this.extractAllCDRSequences(data, clonotype);
                    }
                }
            }
            else if (clonotype.Contains("VJ"))
            {
                // Here functionality is lower-cased before matching, so "Productive" becomes
                // "productive" and "productive (see comment)"; the CDR branch instead needs the
                // upper-case words that selectClonalitySelection expects.
                if (functionality == "all")
                {
                    basicInformation.clonesList = this.extractVJClones(data);
                }
                else
                {
                    basicInformation.clonesList = this.extractVJFunctionalityClones(data, functionality.ToLower(), functionality.ToLower() + " (see comment)");
                }
            }
            else
            {
                if (functionality == "all")
                {
                    basicInformation.clonesList = this.extractNtSequenceClones(data);
                }
                else
                {
                    basicInformation.clonesList = this.extractNtFunctionalitySequenceClones(data, functionality.ToLower(), functionality.ToLower() + " (see comment)");
                }
            }
            return basicInformation.clonesList;
        }

        public void setCloneBasics(bool sequenceFile, string clonotype, string functionality)
        {

            // Builds the functionality summary, then per-functionality clone dictionaries from
            // amino-acid data (gapped when sequenceFile is true) and from the nucleotide summary,
            // counts their keys, and finally one clone grouping chosen by clonotype and
            // functionality.
            this.basicInformation.functionalityCollection = SequenceAnalyzer.extractFunctionalitySummary(this.loader.mySequenceData);
            if (sequenceFile)
            {
                // filterClonesPerFunctionality keys rows by columns 14 and 4, the pair getCDRType
                // returns for "CDR3", so these lists hold per-functionality CDR3 clonotypes.
                this.basicInformation.functionalClonList = this.filterClonesPerFunctionality(this.loader.gappedAAData, "productive", "productive (see comment)");
                this.basicInformation.nonFunctionalClonList = this.filterClonesPerFunctionality(this.loader.gappedAAData, "unproductive", "unproductive (see comment)");
                this.basicInformation.unknownClonList = this.filterClonesPerFunctionality(this.loader.gappedAAData, "unknown", "unknown (see comment)");
            }
            else
            {
                this.basicInformation.functionalClonList = this.filterClonesPerFunctionality(this.loader.ungappedAAData, "productive", "productive (see comment)");
                this.basicInformation.nonFunctionalClonList = this.filterClonesPerFunctionality(this.loader.ungappedAAData, "unproductive", "unproductive (see comment)");
                this.basicInformation.unknownClonList = this.filterClonesPerFunctionality(this.loader.ungappedAAData, "unknown", "unknown (see comment)");
            }

            // The "All" lists come from the nucleotide summary rows whatever sequenceFile is,
            // keyed by columns 28 or 8 as filterClonesPerFunctionalityAllSeq describes.
            this.basicInformation.functionalClonListAll = this.filterClonesPerFunctionalityAllSeq(this.loader.mySequenceData, "productive", "productive (see comment)");
            this.basicInformation.nonFunctionalClonListAll = this.filterClonesPerFunctionalityAllSeq(this.loader.mySequenceData, "unproductive", "unproductive (see comment)");
            this.basicInformation.unknownClonListAll = this.filterClonesPerFunctionalityAllSeq(this.loader.mySequenceData, "unknown", "unknown (see comment)");

            // Each count is the number of distinct keys in the first dictionary, i.e. the first
            // summary table; indexing [0] throws if the data holds no tables. Example: productive
            // rows with keys X, X and Y give 2.
            this.basicInformation.clonotypesFunctional = this.basicInformation.functionalClonList[0].Count;
            this.basicInformation.clonotypesUnFunctional = this.basicInformation.nonFunctionalClonList[0].Count;
            this.basicInformation.clonotypesUnknown = this.basicInformation.unknownClonList[0].Count;

            this.basicInformation.clonotypesFunctionalAll = this.basicInformation.functionalClonListAll[0].Count;
            this.basicInformation.clonotypesUnFunctionalAll = this.basicInformation.nonFunctionalClonListAll[0].Count;
            this.basicInformation.clonotypesUnknownAll = this.basicInformation.unknownClonListAll[0].Count;

            // The chosen grouping goes to a field that depends on the clonotype: clonesList for
            // CDR types, VJclonesList for VJ and ntClonesList otherwise, so readers must look in
            // the matching field.
            if (clonotype.Contains("CDR"))
            {
                if (sequenceFile)
                {

                    if (functionality != "all")
                    {

                        // selectClonalitySelection needs the upper-case functionality words; a
                        // lower-case value here leaves clonesList empty, while the VJ and
                        // nucleotide branches below lower-case the value themselves.
                        this.basicInformation.clonesList = this.selectClonalitySelection(this.loader.gappedAAData, clonotype, functionality);

                    }
                    else
                    {
                        this.basicInformation.clonesList = this.extractAllCDRSequences(this.loader.gappedAAData, clonotype);
                    }

                }
                else
                {

                    if (functionality != "all")
                    {
                        this.basicInformation.clonesList = this.selectClonalitySelection(this.loader.ungappedAAData, clonotype, functionality);

                    }
                    else
                    {

                        this.basicInformation.clonesList = this.extractAllCDRSequences(this.loader.ungappedAAData, clonotype);
                    }
                }
            }
            else if (clonotype.Contains("VJ"))
            {
                if (functionality == "all")
                {
                    this.basicInformation.VJclonesList = this.extractVJClones(this.loader.mySequenceData);
                }
                else
                {
                    this.basicInformation.VJclonesList = this.extractVJFunctionalityClones(this.loader.mySequenceData, functionality.ToLower(), functionality.ToLower() + " (see comment)");
                }
            }
            else
            {
                if (functionality == "all")
                {
                    this.basicInformation.ntClonesList = this.extractNtSequenceClones(this.loader.mySequenceData);
                }
                else
                {
                    this.basicInformation.ntClonesList = this.extractNtFunctionalitySequenceClones(this.loader.mySequenceData, functionality.ToLower(), functionality.ToLower() + " (see comment)");
                }
            }
        }

        private void setBasicInformation(bool sequenceFile)
        {
            // Order matters: summaryNTListFiller builds the clone dictionaries, basicsFiller turns
            // the functionality summary into sequence counts, and cloneFiller divides clonotype
            // counts by those sequence counts, so running cloneFiller earlier would divide by
            // counts not yet set.
            this.basicInformation = this.summaryNTListFiller(sequenceFile);
            this.basicInformation = this.basicsFiller(this.basicInformation);
            this.basicInformation = this.cloneFiller(this.basicInformation);

            // Gene-level usage over all sequences, with an empty functionality, fills the V, D and
            // J gene lists.
            this.vdjGeneAllelInformation = new GenAllelInfo(this.loader.mySequenceData, "", "gen");
            this.basicInformation.vGenList = setVDJGeneInformation(this.basicInformation.vGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).vGeneInformation);
            this.basicInformation.dGenList = setVDJGeneInformation(this.basicInformation.dGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).dGeneInformation);
            this.basicInformation.jGenList = setVDJGeneInformation(this.basicInformation.jGenList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).jGeneInformation);

            // Each of these six calls rebuilds vdjGeneAllelInformation and overwrites vAllelList,
            // dAllelList and jAllelList, so afterwards those lists and the field hold the results
            // of the last call ("unknown", "allel"); of the other calls only the returned V, D and
            // J counts are kept.
            this.basicInformation.valuesProductiveGen = this.doAllelCalculations("productive","gen");
            this.basicInformation.valuesUnProductiveGen = this.doAllelCalculations("unproductive","gen");
            this.basicInformation.valuesUnknownGen = this.doAllelCalculations("unknown","gen");

            this.basicInformation.valuesProductiveAllel = this.doAllelCalculations("productive", "allel");
            this.basicInformation.valuesUnProductiveAllel = this.doAllelCalculations("unproductive", "allel");
            this.basicInformation.valuesUnknownAllel = this.doAllelCalculations("unknown", "allel");

        }

        public int[] doAllelCalculations(string functionality, string type)
        {
            // Slots are the V, D and J counts, in that order.
            int[] retList = new int[3];

            // A type of "gen" reads index 0 of the first group, any other value index 1; in both
            // cases the allel lists, not the gene lists, are overwritten. Example: if the
            // productive gene dictionaries hold 12 V, 3 D and 5 J names, the result is {12, 3, 5}.
            this.vdjGeneAllelInformation = new GenAllelInfo(this.loader.mySequenceData, functionality, type);
            if (type == "gen")
            {
            this.basicInformation.vAllelList = setVDJGeneInformation(this.basicInformation.vAllelList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).vGeneInformation);
            this.basicInformation.dAllelList = setVDJGeneInformation(this.basicInformation.dAllelList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).dGeneInformation);
            this.basicInformation.jAllelList = setVDJGeneInformation(this.basicInformation.jAllelList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(0).jGeneInformation);
            }
            else
            {
                this.basicInformation.vAllelList = setVDJGeneInformation(this.basicInformation.vAllelList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(1).vGeneInformation);
                this.basicInformation.dAllelList = setVDJGeneInformation(this.basicInformation.dAllelList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(1).dGeneInformation);
                this.basicInformation.jAllelList = setVDJGeneInformation(this.basicInformation.jAllelList, this.vdjGeneAllelInformation.vdjGeneAllelInformation.ElementAt(0).ElementAt(1).jGeneInformation);
            }

            retList[0] = this.basicInformation.vAllelList.Count;
            retList[1] = this.basicInformation.dAllelList.Count;
            retList[2] = this.basicInformation.jAllelList.Count;

            return retList;
        }

        private int totalGeneCalculator(Dictionary<string, int> geneInformation)
        {
            // Adds the counts of all entries; an empty dictionary gives 0.
            int totalGene = 0;

            for (int j = 0; j < geneInformation.Count; j++)
            {
                totalGene += geneInformation.ElementAt(j).Value;
            }


            return totalGene;
        }

        private List<string> setVDJGeneInformation(List<string> genListType, Dictionary<string, int> geneInformation)
        {
            // Builds one line per entry of geneInformation, in its enumeration order.
            List<string> tempList = new List<string>();

            // Denominator for the percentages below.
            int totalGene = this.totalGeneCalculator(geneInformation);

            // fill it with the actual value, and calculate relative percentages
            for (int i = 0; i < geneInformation.Count; i++)
            {
                // Each line is key, count and percentage of the total joined by tabs, the
                // percentage rounded to two decimals. Example: counts 2 and 1 give a total of 3,
                // so the lines end in "2\t66.67" and "1\t33.33". An empty dictionary gives an
                // empty list; if every count is zero the division is 0/0 and the percentage is
                // NaN.
                tempList.Add(geneInformation.ElementAt(i).Key + "\t" + geneInformation.ElementAt(i).Value + "\t" + Math.Round(((geneInformation.ElementAt(i).Value) / Convert.ToDouble(totalGene) * 100), 2));
            }

            return tempList;
        }


        /// <summary>
        /// filling SequenceBasics
        /// </summary>
        /// <param name="sequenceFile"></param>
        /// <returns>SequenceBasics / assignment</returns>
        private SequenceBasics summaryNTListFillerMultiFileImport (bool sequenceFile)
        {
            // Multi-import path: only the functionality summary and the CDR3 clone list are built
            // before the files are written.
            this.basicInformation.functionalityCollection = SequenceAnalyzer.extractFunctionalitySummary(this.loader.mySequenceData);
            if (sequenceFile)
            {
                this.basicInformation.clonesList = this.extractAllCDRSequences(this.loader.gappedAAData, "CDR3");
                SequenceFunctionality basics = basicInformation.functionalityCollection.ElementAt(0);

                // With sequence files the total is the sum of clone counters in the first CDR3
                // dictionary, so rows that extractAllCDRSequences skips, such as those with an
                // empty CDR3 cell, are not counted. Example: keys with counters 4, 3 and 1 give 8.
                int calculatedTotalSeqs = this.calculateTotalClonesNumber(this.basicInformation.clonesList.ElementAt(0));
                this.printCloneLists(this.basicInformation.clonesList, this.loader.patientID + "-CDR3quantities", this.loader.patientID + "-Basics", calculatedTotalSeqs, basics);
            }
            else
            {
                this.basicInformation.clonesList = this.extractAllCDRSequences(this.loader.ungappedAAData, "CDR3");
                SequenceFunctionality basics = basicInformation.functionalityCollection.ElementAt(0);
                // Without sequence files the total is the three classified lists of the first
                // summary table added up, which also counts rows that have no CDR3 key.
                int calculatedTotalSeqs = basics.productiveList.Count + basics.nonProductiveList.Count + basics.unknownList.Count;

                // These two file names are fixed and do not include patientID, though the
                // directory printCloneLists builds still does.
                this.printCloneLists(this.basicInformation.clonesList, "E6ungapped", "E6basicsUngapped", calculatedTotalSeqs, basics);
            }

            return basicInformation;
        }

        private SequenceBasics summaryNTListFiller(bool sequenceFile)
        {
            // Builds every clone grouping in one pass: nucleotide and VJ from the nucleotide
            // summary, CDR1 to CDR3 from gapped or ungapped amino-acid data, then
            // per-functionality CDR3 lists. The total passed to printCloneLists is worked out as
            // in summaryNTListFillerMultiFileImport.
            this.basicInformation.functionalityCollection = SequenceAnalyzer.extractFunctionalitySummary(this.loader.mySequenceData);
            if (sequenceFile)
            {
                this.basicInformation.ntClonesList = this.extractNtSequenceClones(this.loader.mySequenceData);
                this.basicInformation.VJclonesList = this.extractVJClones(this.loader.mySequenceData);

                this.basicInformation.clonesList = this.extractAllCDRSequences(this.loader.gappedAAData, "CDR3");
                this.basicInformation.CDR1clonesList = this.extractAllCDRSequences(this.loader.gappedAAData, "CDR1");
                this.basicInformation.CDR2clonesList = this.extractAllCDRSequences(this.loader.gappedAAData, "CDR2");

                SequenceFunctionality basics = basicInformation.functionalityCollection.ElementAt(0);
                int calculatedTotalSeqs = this.calculateTotalClonesNumber(this.basicInformation.clonesList.ElementAt(0));



                // Printing happens before the per-functionality lists are built; it needs only the
                // CDR3 list and the functionality summary.
                this.printCloneLists(this.basicInformation.clonesList, this.loader.patientID + "-CDR3quantities", this.loader.patientID + "-Basics", calculatedTotalSeqs, basics);


                this.basicInformation.functionalClonList = this.filterClonesPerFunctionality(this.loader.gappedAAData, "productive", "productive (see comment)");
                this.basicInformation.nonFunctionalClonList = this.filterClonesPerFunctionality(this.loader.gappedAAData, "unproductive", "unproductive (see comment)");
                this.basicInformation.unknownClonList = this.filterClonesPerFunctionality(this.loader.gappedAAData, "unknown", "unknown (see comment)");
            }
            else
            {
                this.basicInformation.VJclonesList = this.extractVJClones(this.loader.mySequenceData);
                this.basicInformation.ntClonesList = this.extractNtSequenceClones(this.loader.mySequenceData);

                this.basicInformation.clonesList = this.extractAllCDRSequences(this.loader.ungappedAAData, "CDR3");
                this.basicInformation.CDR1clonesList = this.extractAllCDRSequences(this.loader.ungappedAAData, "CDR1");
                this.basicInformation.CDR2clonesList = this.extractAllCDRSequences(this.loader.ungappedAAData, "CDR2");

                SequenceFunctionality basics = basicInformation.functionalityCollection.ElementAt(0);
                int calculatedTotalSeqs = basics.productiveList.Count + basics.nonProductiveList.Count + basics.unknownList.Count;

                this.printCloneLists(this.basicInformation.clonesList, "E6ungapped", "E6basicsUngapped", calculatedTotalSeqs, basics);
                this.basicInformation.functionalClonList = this.filterClonesPerFunctionality(this.loader.ungappedAAData, "productive", "productive (see comment)");
                this.basicInformation.nonFunctionalClonList = this.filterClonesPerFunctionality(this.loader.ungappedAAData, "unproductive", "unproductive (see comment)");
                this.basicInformation.unknownClonList = this.filterClonesPerFunctionality(this.loader.ungappedAAData, "unknown", "unknown (see comment)");
            }
            // The "All" lists read the nucleotide summary whatever sequenceFile is.
            this.basicInformation.functionalClonListAll = this.filterClonesPerFunctionalityAllSeq(this.loader.mySequenceData, "productive", "productive (see comment)");
            this.basicInformation.nonFunctionalClonListAll = this.filterClonesPerFunctionalityAllSeq(this.loader.mySequenceData, "unproductive", "unproductive (see comment)");
            this.basicInformation.unknownClonListAll = this.filterClonesPerFunctionalityAllSeq(this.loader.mySequenceData, "unknown", "unknown (see comment)");

            return basicInformation;
        }

        /// <summary>
        /// Adds every entry's cloneCounter; for dictionaries built here this equals the number of
        /// rows grouped. Example: counters 3 and 2 give 5; an empty dictionary gives 0.
        /// </summary>
        public int calculateTotalClonesNumber(Dictionary<string, CloneList> clonesList)
        {
            int calculatedTotal = 0;

            for (int i = 0; i < clonesList.Count; i++)
            {
                calculatedTotal += clonesList.Values.ElementAt(i).cloneCounter;
            }

            return calculatedTotal;
        }

        /// <summary>
        /// Reads the per-functionality clone lists and the sequence counts, so summaryNTListFiller
        /// and basicsFiller must both have run first. Each clonotype count is the number of keys in
        /// the first dictionary of its list.
        /// </summary>
        private SequenceBasics cloneFiller(SequenceBasics basicInformation)
        {
            // Resetting basic clone information
            basicInformation.clonotypesFunctional = basicInformation.functionalClonList[0].Count;
            basicInformation.clonotypesUnFunctional = basicInformation.nonFunctionalClonList[0].Count;
            basicInformation.clonotypesUnknown = basicInformation.unknownClonList[0].Count;

            basicInformation.clonotypesFunctionalAll = basicInformation.functionalClonListAll[0].Count;
            basicInformation.clonotypesUnFunctionalAll = basicInformation.nonFunctionalClonListAll[0].Count;
            basicInformation.clonotypesUnknownAll = basicInformation.unknownClonListAll[0].Count;

            // Resetting basic diversity information
            basicInformation.diversityFunctional = basicInformation.clonotypesFunctional / Convert.ToDouble(basicInformation.productiveSequences);
            // Diversity is distinct keys divided by sequences of that class. Example: 40 distinct
            // productive CDR3s among 100 productive sequences give 0.4. A class with zero
            // sequences divides by 0.0 and gives infinity or NaN rather than an exception. The
            // "All" ratios use the same denominators with the counts keyed by the nucleotide
            // summary.
            basicInformation.diversityUnFunctional = basicInformation.clonotypesUnFunctional / Convert.ToDouble(basicInformation.nonproductiveSequences);
            basicInformation.diversityUnknown = basicInformation.clonotypesUnknown / Convert.ToDouble(basicInformation.unknownSequences);

            basicInformation.diversityFunctionalAll = basicInformation.clonotypesFunctionalAll / Convert.ToDouble(basicInformation.productiveSequences);
            basicInformation.diversityUnFunctionalAll = basicInformation.clonotypesUnFunctionalAll / Convert.ToDouble(basicInformation.nonproductiveSequences);
            basicInformation.diversityUnknownAll = basicInformation.clonotypesUnknownAll / Convert.ToDouble(basicInformation.unknownSequences);

            return basicInformation;
        }

        /// <summary>
        /// All counts come from the first SequenceFunctionality, i.e. the first summary table.
        /// </summary>
        private SequenceBasics basicsFiller(SequenceBasics basicInformation)
        {

            // Set individual productive, non-productive ... lists
            SequenceFunctionality basics = basicInformation.functionalityCollection.ElementAt(0);
            basicInformation.productiveSequences = basics.productiveList.Count;
            basicInformation.nonproductiveSequences = basics.nonProductiveList.Count;
            // When the no-result list is empty the loader's counterSummaryNoResult is used
            // instead, so the no-result figure comes from whichever source has it.
            if(basics.noResultList.Count != 0)
            {
                basicInformation.noResultSequences = basics.noResultList.Count;
            }else // set to counter when list is empty
            {
                basicInformation.noResultSequences = loader.counterSummaryNoResult;
            }
            basicInformation.unknownSequences = basics.unknownList.Count;

            // calculate total sequences
            basicInformation.totalSequences = basicInformation.productiveSequences + basicInformation.nonproductiveSequences + basicInformation.unknownSequences;

            // The total leaves out no-result sequences, yet perNoResultSeq is taken over that same
            // total, so the four percentages can add up to more than 100. Example: 60 productive,
            // 30 non-productive, 10 unknown and 5 no-result give 60, 30, 10 and 5 percent. A total
            // of zero gives NaN for each.
            basicInformation.perTotalSeq = 100;
            basicInformation.perProdSeq = ((basicInformation.productiveSequences / Convert.ToDouble(basicInformation.totalSequences)) * basicInformation.perTotalSeq);
            basicInformation.perNonProdSeq = ((basicInformation.nonproductiveSequences / Convert.ToDouble(basicInformation.totalSequences)) * basicInformation.perTotalSeq);
            basicInformation.perNoResultSeq = (basicInformation.noResultSequences / Convert.ToDouble(basicInformation.totalSequences)) * basicInformation.perTotalSeq;
            basicInformation.perUnknownSeq = (basicInformation.unknownSequences / Convert.ToDouble(basicInformation.totalSequences)) * basicInformation.perTotalSeq;

            return basicInformation;
        }

        /// <summary>
        /// For each dictionary index of clonesList this adds a key count: from clonesList for
        /// "all", or from functionalClonList at the same index for "clone", so functionalClonList
        /// needs at least as many dictionaries. Any other token gives an empty list.
        /// </summary>
        private List<int> parseUniqueSequences(string token)
        {
            List<int> retList = new List<int>();

            for (int i = 0; i < this.basicInformation.clonesList.Count; i++)
            {
                if (token == "all")
                {
                    retList.Add(this.basicInformation.clonesList.ElementAt(i).Count);

                }
                else if (token == "clone")
                {
                    retList.Add(this.basicInformation.functionalClonList.ElementAt(i).Count);

                }
            }

            return retList;
        }

        /// <summary>
        /// Walks functionalClonList; clonesCounter is not reset between dictionaries, so each
        /// element is a running total. Example: dictionaries whose counters sum to 5 and 3 give [5,
        /// 8].
        /// </summary>
        private List<int> parseCloneSequences(List<Dictionary<string, CloneList>> cloneListType)
        {
            List<int> retList = new List<int>();
            int clonesCounter = 0;

            for (int i = 0; i < basicInformation.functionalClonList.Count; i++)
            {
                for (int j = 0; j < basicInformation.functionalClonList.ElementAt(i).Count; j++)
                {
                    clonesCounter += basicInformation.functionalClonList.ElementAt(i).ElementAt(j).Value.cloneCounter;
                }

                retList.Add(clonesCounter);
            }

            return retList;
        }


        /// <summary>
        /// Extract Sequence functionality for all sequences
        /// </summary>
        /// <param name="sequenceInformation"></param>
        /// <returns></returns>

        public static List<SequenceFunctionality> extractFunctionalitySummary(MySequenceData sequenceInformation)
        {
            // Builds one SequenceFunctionality per summary table; each data row after the header
            // goes into exactly one of four lists, chosen by the text in column 2.
            List<SequenceFunctionality> modelBasicInformation = new List<SequenceFunctionality>();
            SequenceFunctionality functionality;

            for (int i = 0; i < sequenceInformation.summaryData.Count; i++)
            {
                functionality = new SequenceFunctionality();

                // Starts at 1 to avoid headlines
                for (int j = 1; j < sequenceInformation.summaryData.ElementAt(i).data.Count; j++)
                {
                    SeqFunctionDetail funcDetail = new SeqFunctionDetail();
                    MySequence sequence = sequenceInformation.summaryData.ElementAt(i);

                    // Tests run in order: the two exact productive texts, then anything containing
                    // "unknown", then anything containing "unproductive"; every other value goes
                    // to the no-result list. "unproductive" matches neither productive text, so it
                    // reaches its own branch.
                    if (sequence.data.ElementAt(j)[2] == "productive" || sequence.data.ElementAt(j)[2] == "productive (see comment)")
                    {
                        // If length is longer than 10, then we have a CDR3 included
                        if (sequence.data.ElementAt(j).Length > 10)
                        {
                            // Long rows read comment, sequence and CDR3 from columns 23, 28 and
                            // 17; short rows use 7, 6 and 8, so they need at least nine cells.
                            // Column 0 must parse as an integer or Convert.ToInt32 throws a
                            // FormatException.
                            funcDetail.comment = sequence.data.ElementAt(j)[23];
                            funcDetail.identifier = Convert.ToInt32(sequence.data.ElementAt(j)[0]);
                            funcDetail.sequence = sequence.data.ElementAt(j)[28];
                            funcDetail.sequenceIdentifier = sequence.data.ElementAt(j)[1];
                            funcDetail.CDR3 = sequence.data.ElementAt(j)[17];
                            functionality.productiveList.Add(funcDetail);
                        }
                        else  // Else we have V-D-J gene description
                        {
                            funcDetail.comment = sequence.data.ElementAt(j)[7];
                            funcDetail.identifier = Convert.ToInt32(sequence.data.ElementAt(j)[0]);
                            funcDetail.sequence = sequence.data.ElementAt(j)[6];
                            funcDetail.sequenceIdentifier = sequence.data.ElementAt(j)[1];
                            funcDetail.CDR3 = sequence.data.ElementAt(j)[8];
                            functionality.productiveList.Add(funcDetail);
                        }
                    }
                    else if (sequence.data.ElementAt(j)[2].Contains("unknown") || sequence.data.ElementAt(j)[2] == "unknown (see comment)")
                    {

                        // If length is longer than 10, then we have a CDR3 included
                        if (sequence.data.ElementAt(j).Length > 10)
                        {
                            funcDetail.comment = sequence.data.ElementAt(j)[23];
                            funcDetail.identifier = Convert.ToInt32(sequence.data.ElementAt(j)[0]);
                            funcDetail.sequence = sequence.data.ElementAt(j)[28];
                            funcDetail.sequenceIdentifier = sequence.data.ElementAt(j)[1];
                            funcDetail.CDR3 = sequence.data.ElementAt(j)[17];
                            functionality.unknownList.Add(funcDetail);
                        }
                        else  // Else we have V-D-J gene description
                        {
                            funcDetail.comment = sequence.data.ElementAt(j)[7];
                            funcDetail.identifier = Convert.ToInt32(sequence.data.ElementAt(j)[0]);
                            funcDetail.sequence = sequence.data.ElementAt(j)[6];
                            funcDetail.sequenceIdentifier = sequence.data.ElementAt(j)[1];
                            funcDetail.CDR3 = sequence.data.ElementAt(j)[8];
                            functionality.unknownList.Add(funcDetail);
                        }

                    }
                    else if (sequence.data.ElementAt(j)[2].Contains("unproductive"))
                    {

                        // If length is longer than 10, then we have a CDR3 included
                        if (sequence.data.ElementAt(j).Length > 10)
                        {
                            funcDetail.comment = sequence.data.ElementAt(j)[23];
                            funcDetail.identifier = Convert.ToInt32(sequence.data.ElementAt(j)[0]);
                            funcDetail.sequence = sequence.data.ElementAt(j)[28];
                            funcDetail.sequenceIdentifier = sequence.data.ElementAt(j)[1];
                            funcDetail.CDR3 = sequence.data.ElementAt(j)[17];
                            functionality.nonProductiveList.Add(funcDetail);
                        }
                        else  // Else we have V-D-J gene description
                        {
                            funcDetail.comment = sequence.data.ElementAt(j)[7];
                            funcDetail.identifier = Convert.ToInt32(sequence.data.ElementAt(j)[0]);
                            funcDetail.sequence = sequence.data.ElementAt(j)[6];
                            funcDetail.sequenceIdentifier = sequence.data.ElementAt(j)[1];
                            funcDetail.CDR3 = sequence.data.ElementAt(j)[8];
                            functionality.nonProductiveList.Add(funcDetail);
                        }
                    }
                    else // No result found!
                    {
                        // No-result rows keep only the identifier and a fixed comment; sequence
                        // and CDR3 stay unset, and basicsFiller counts these rows apart from the
                        // total.
                        funcDetail.comment = "No result found";
                        funcDetail.identifier = Convert.ToInt32(sequence.data.ElementAt(j)[0]);
                        functionality.noResultList.Add(funcDetail);
                    }
                }

                modelBasicInformation.Add(functionality);
            }
            return modelBasicInformation;
        }

        /// <summary>
        /// Flattens the productive identifiers of every table into one list, table by table in row
        /// order; the other functionality lists are not read.
        /// </summary>
        public static List<int> getFunctionalIdentifiers(List<SequenceFunctionality> functionalityList)
        {
            List<int> identifierList = new List<int>();

            for (int i = 0; i < functionalityList.Count; i++)
            {
                for (int j = 0; j < functionalityList.ElementAt(i).productiveList.Count; j++)
                {
                    identifierList.Add(functionalityList.ElementAt(i).productiveList.ElementAt(j).identifier);
                }
            }

            return identifierList;
        }


        public List<Dictionary<string, CloneList>> filterClonesPerFunctionalityAllSeq(MySequenceData sequenceInformation, string functionality, string functionalityComment)
        {
            // One dictionary per summary table, built from the rows after the header. Each key
            // maps to a CloneList whose counter and identifier list grow together. Example: two
            // matching rows with the same key and identifiers 3 and 7 give counter 2 and
            // identifiers [3, 7]. Rows of four cells or fewer, rows of another functionality and
            // rows whose key cell is empty are skipped.
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

            for (int i = 0; i < sequenceInformation.summaryData.Count; i++)
            {
                Dictionary<string, CloneList> cloneDictionary = new Dictionary<string, CloneList>();

                for (int j = 1; j < sequenceInformation.summaryData.ElementAt(i).data.Count; j++)
                {
                    MySequence sequence = sequenceInformation.summaryData.ElementAt(i);
                    // Long rows are keyed by column 28, the same column
                    // extractFunctionalitySummary reads as the sequence; rows of 5 to 10 cells use
                    // column 8.
                    if (sequence.data.ElementAt(j).Length > 10)
                    {

                        // Column 2 is compared exactly, which is why callers pass both the plain
                        // word and its "(see comment)" form.
                        if (sequence.data.ElementAt(j)[2] == functionality || sequence.data.ElementAt(j)[2] == functionalityComment)
                        {
                            if (!(cloneDictionary.ContainsKey(sequence.data.ElementAt(j)[28])))
                            {
                                if (sequence.data.ElementAt(j)[28] != "")
                                {
                                    List<int> numbers = new List<int>();
                                    numbers.Add(Convert.ToInt32(sequence.data.ElementAt(j)[0]));
                                    cloneDictionary.Add(sequence.data.ElementAt(j)[28], new CloneList(1, numbers));
                                    
                                }
                            }
                            else
                            {
                                cloneDictionary[sequence.data.ElementAt(j)[28]].cloneCounter += 1;
                                cloneDictionary[sequence.data.ElementAt(j)[28]].seqIdentifierClones.Add(Convert.ToInt32(sequence.data.ElementAt(j)[0]));
                            }
                        }
                    }
                    else if (sequence.data.ElementAt(j).Length > 4 && sequence.data.ElementAt(j).Length < 11)
                    {

                        if (sequence.data.ElementAt(j)[2] == functionality || sequence.data.ElementAt(j)[2] == functionalityComment)
                        {
                            if (!cloneDictionary.ContainsKey(sequence.data.ElementAt(j)[8]))
                            {
                                if (sequence.data.ElementAt(j)[8] != "")
                                {
                                    List<int> numbers = new List<int>();
                                    numbers.Add(Convert.ToInt32(sequence.data.ElementAt(j)[0]));
                                    cloneDictionary.Add(sequence.data.ElementAt(j)[8], new CloneList(1, numbers));
                                }
                            }
                            else
                            {
                                cloneDictionary[sequence.data.ElementAt(j)[8]].cloneCounter += 1;
                                cloneDictionary[sequence.data.ElementAt(j)[8]].seqIdentifierClones.Add(Convert.ToInt32(sequence.data.ElementAt(j)[0]));
                            }
                        }
                    }
                }
                retList.Add(cloneDictionary);
            }

            return retList;
        }

        public List<Dictionary<string, CloneList>> filterClonesPerFunctionality(MySequenceData sequenceInformation, string functionality, string functionalityComment)
        {
            // Same grouping as filterClonesPerFunctionalityAllSeq, but keyed by column 14 in rows
            // over 10 cells and column 4 in shorter rows, the CDR3 pair from getCDRType. Since the
            // first test already takes every row over 10 cells, the else-if only ever sees rows of
            // 5 to 10 cells.
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

            for (int i = 0; i < sequenceInformation.summaryData.Count; i++)
            {
                Dictionary<string, CloneList> cloneDictionary = new Dictionary<string, CloneList>();

                for (int j = 1; j < sequenceInformation.summaryData.ElementAt(i).data.Count; j++)
                {
                    MySequence sequence = sequenceInformation.summaryData.ElementAt(i);
                    if (sequence.data.ElementAt(j).Length > 10)
                    {

                        if (sequence.data.ElementAt(j)[2] == functionality || sequence.data.ElementAt(j)[2] == functionalityComment)
                        {
                            if (!(cloneDictionary.ContainsKey(sequence.data.ElementAt(j)[14])))
                            {
                                if (sequence.data.ElementAt(j)[14] != "")
                                {
                                    List<int> numbers = new List<int>();
                                    numbers.Add(Convert.ToInt32(sequence.data.ElementAt(j)[0]));
                                    cloneDictionary.Add(sequence.data.ElementAt(j)[14], new CloneList(1, numbers));
                                }
                            }
                            else
                            {
                                cloneDictionary[sequence.data.ElementAt(j)[14]].cloneCounter += 1;
                                cloneDictionary[sequence.data.ElementAt(j)[14]].seqIdentifierClones.Add(Convert.ToInt32(sequence.data.ElementAt(j)[0]));
                            }
                        }
                    }
                    else if (sequence.data.ElementAt(j).Length < 19 && sequence.data.ElementAt(j).Length > 4)
                    {

                        if (sequence.data.ElementAt(j)[2] == functionality || sequence.data.ElementAt(j)[2] == functionalityComment)
                        {
                            if (!cloneDictionary.ContainsKey(sequence.data.ElementAt(j)[4]))
                            {
                                if (sequence.data.ElementAt(j)[4] != "")
                                {
                                    List<int> numbers = new List<int>();
                                    numbers.Add(Convert.ToInt32(sequence.data.ElementAt(j)[0]));
                                    cloneDictionary.Add(sequence.data.ElementAt(j)[4], new CloneList(1, numbers));
                                }
                            }
                            else
                            {
                                cloneDictionary[sequence.data.ElementAt(j)[4]].cloneCounter += 1;
                                cloneDictionary[sequence.data.ElementAt(j)[4]].seqIdentifierClones.Add(Convert.ToInt32(sequence.data.ElementAt(j)[0]));
                            }
                        }
                    }
                }
                retList.Add(cloneDictionary);
            }

            return retList;
        }

        /// <summary>
        /// gets the column indexes of a CDR type: 0 => column in long rows; 1 => column in short rows
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private int[] getCDRType(string type)
        {
            // Any type other than the three names leaves both indexes at 0, so rows would be keyed
            // by the identifier column.
            int[] retList = new int[2];

            if (type == "CDR1")
            {
                retList[0] = 10;
                retList[1] = 5;
            }
            else if (type == "CDR2")
            {
                retList[0] = 12;
                retList[1] = 6;
            }
            else if (type == "CDR3")
            {
                retList[0] = 14;
                retList[1] = 4;
            }

            return retList;
        }

        private int[] getVJNTType(MySequenceData summaryInformation)
        {
            // Scans the header row of the first table only. Slots are filled in the order the
            // matching headers appear, not by name, so slot 0 holds the V column only if it comes
            // before the J and Sequence headers; a missing header leaves its slot at 0, and a
            // fourth match would index past the array and throw.
            int[] retList = new int[3];
            string[] elements = summaryInformation.summaryData.ElementAt(0).data.ElementAt(0);

            int j = 0;
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] == "V-GENE and allele")
                {
                    retList[j] = i;
                    j++;
                }
                else if (elements[i] == "J-GENE and allele")
                {
                    retList[j] = i;
                    j++;
                }
                else if (elements[i] == "Sequence")
                {
                    retList[j] = i;
                    j++;
                }
            }

            return retList;
        }

        public List<Dictionary<string, CloneList>> extractNtFunctionalitySequenceClones(MySequenceData summaryInformation, string functionality, string functionalityComment)
        {
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

            // index for array with element type of different types in databank; 0 V-GENE and allele; 1 J-GENE and allele; 2 Sequence
            int[] gene = this.getVJNTType(summaryInformation);

            // Only the first summary table is read, and the returned list always holds exactly one
            // dictionary, keyed by the cell under the Sequence header.
            Dictionary<string, CloneList> cloneDictionary = new Dictionary<string, CloneList>();

            // starts at one, bcs first line is headline with search parameters
            for (int j = 1; j < summaryInformation.summaryData.ElementAt(0).data.Count; j++)
            {
                string[] tmpLine = summaryInformation.summaryData.ElementAt(0).data.ElementAt(j);

                // Rows of four cells or fewer are skipped; longer rows must still reach the
                // Sequence column found in the header.
                if (tmpLine.Length > 4)
                {
                    if (tmpLine[gene[2]] != "" && (tmpLine[2] == functionality || tmpLine[2] == functionalityComment))
                    {
                        if (!cloneDictionary.ContainsKey(tmpLine[gene[2]]))
                        {
                            List<int> numbers = new List<int>();
                            numbers.Add(Convert.ToInt32(tmpLine[0]));
                            cloneDictionary.Add(tmpLine[gene[2]], new CloneList(1, numbers));
                        }
                        else
                        {
                            cloneDictionary[tmpLine[gene[2]]].cloneCounter += 1;
                            cloneDictionary[tmpLine[gene[2]]].seqIdentifierClones.Add(Convert.ToInt32(tmpLine[0]));
                        }
                    }
                }
            }
            retList.Add(cloneDictionary);
            return retList;
        }

        public List<Dictionary<string, CloneList>> extractNtSequenceClones(MySequenceData summaryInformation)
        {
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

            // index for array with element type of different types in databank; 0 V-GENE and allele; 1 J-GENE and allele; 2 Sequence
            int[] gene = this.getVJNTType(summaryInformation);

            // Same grouping as extractNtFunctionalitySequenceClones without the functionality
            // test: every non-empty sequence cell of the first table is counted.
            Dictionary<string, CloneList> cloneDictionary = new Dictionary<string, CloneList>();

            // starts at one, bcs first line is headline with search parameters
            for (int j = 1; j < summaryInformation.summaryData.ElementAt(0).data.Count; j++)
            {
                string[] tmpLine = summaryInformation.summaryData.ElementAt(0).data.ElementAt(j);

                if (tmpLine.Length > 4)
                {
                    if (tmpLine[gene[2]] != "")
                    {
                        if (!cloneDictionary.ContainsKey(tmpLine[gene[2]]))
                        {
                            List<int> numbers = new List<int>();
                            numbers.Add(Convert.ToInt32(tmpLine[0]));

                            cloneDictionary.Add(tmpLine[gene[2]], new CloneList(1, numbers));
                        }
                        else
                        {
                            cloneDictionary[tmpLine[gene[2]]].cloneCounter += 1;
                            cloneDictionary[tmpLine[gene[2]]].seqIdentifierClones.Add(Convert.ToInt32(tmpLine[0]));
                        }
                    }
                }
            }
            retList.Add(cloneDictionary);
            return retList;
        }

        public List<Dictionary<string, CloneList>> extractVJFunctionalityClones(MySequenceData summaryInformation, string functionality, string functionalityComment)
        {
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

            // index for array with element type of different types in databank; 0 V-GENE and allele; 1 J-GENE and allele
            int[] gene = this.getVJNTType(summaryInformation);

            // Keys join the first match geneMatcher returns for the V cell and for the J cell with
            // a space; rows where either cell is empty or either match list is empty are skipped.
            // Example: matches "a" and "b" give key "a b". Only the first table is read and one
            // dictionary is returned.
            Dictionary<string, CloneList> cloneTypeCounter = new Dictionary<string, CloneList>();

            // starts at one, bcs first line is headline with search parameters
            for (int j = 1; j < summaryInformation.summaryData.ElementAt(0).data.Count; j++)
            {
                string[] tmpLine = summaryInformation.summaryData.ElementAt(0).data.ElementAt(j);

                if (tmpLine.Length > 4)
                {
                    if (tmpLine[gene[0]] != "" && tmpLine[gene[1]] != "" && (tmpLine[2] == functionality || tmpLine[2] == functionalityComment))
                    {

                        List<string> ignVGene = GenAllelInfo.geneMatcher(tmpLine[gene[0]]);
                        List<string> ignJGene = GenAllelInfo.geneMatcher(tmpLine[gene[1]]);

                        if (ignVGene.Count > 0 && ignJGene.Count > 0)
                        {
                            string type = ignVGene[0] + " " + ignJGene[0];
                            if (type != "")
                            {
                                if (!cloneTypeCounter.ContainsKey(type))
                                {
                                    List<int> numbers = new List<int>();
                                    numbers.Add(Convert.ToInt32(tmpLine[0]));

                                    cloneTypeCounter.Add(type, new CloneList(1, numbers));
                                }
                                else
                                {
                                    cloneTypeCounter[type].cloneCounter += 1;
                                    cloneTypeCounter[type].seqIdentifierClones.Add(Convert.ToInt32(tmpLine[0]));
                                }
                            }
                        }
                    }
                }
            }
            retList.Add(cloneTypeCounter);
            return retList;

        }

        public List<Dictionary<string, CloneList>> extractVJClones(MySequenceData summaryInformation)
        {
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

            // index for array with element type of different types in databank; 0 V-GENE and allele; 1 J-GENE and allele
            int[] gene = this.getVJNTType(summaryInformation);

            // Same VJ key as extractVJFunctionalityClones, with no functionality test, so every
            // row with both gene cells and matches is counted.
            Dictionary<string, CloneList> cloneTypeCounter = new Dictionary<string, CloneList>();

            // starts at one, bcs first line is headline with search parameters
            for (int j = 1; j < summaryInformation.summaryData.ElementAt(0).data.Count; j++)
            {
                string[] tmpLine = summaryInformation.summaryData.ElementAt(0).data.ElementAt(j);

                if (tmpLine.Length > 4)
                {
                    if (tmpLine[gene[0]] != "" && tmpLine[gene[1]] != "")
                    {
                        List<string> ignVGene = GenAllelInfo.geneMatcher(tmpLine[gene[0]]);
                        List<string> ignJGene = GenAllelInfo.geneMatcher(tmpLine[gene[1]]);

                        if (ignVGene.Count > 0 && ignJGene.Count > 0)
                        {
                            string type = ignVGene[0] + " " + ignJGene[0];
                            if (type != "")
                            {
                                if (!cloneTypeCounter.ContainsKey(type))
                                {
                                    List<int> numbers = new List<int>();
                                    numbers.Add(Convert.ToInt32(tmpLine[0]));

                                    cloneTypeCounter.Add(type, new CloneList(1, numbers));
                                }
                                else
                                {
                                    cloneTypeCounter[type].cloneCounter += 1;
                                    cloneTypeCounter[type].seqIdentifierClones.Add(Convert.ToInt32(tmpLine[0]));
                                }
                            }
                        }
                    }
                }
            }
            retList.Add(cloneTypeCounter);
            return retList;

        }

        public List<Dictionary<string, CloneList>> extractFunctionalitySequences(MySequenceData aminoAcidInformation, string type, string functionality, string functionalityComment)
        {
            // cdrGene[0] is the key column for rows over 14 cells, cdrGene[1] for rows of 5 to 13
            // cells.
            int[] cdrGene = this.getCDRType(type);
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

                // One dictionary per summary table, in table order.
                for (int j = 0; j < aminoAcidInformation.summaryData.Count; j++)
                {
                    Dictionary<string, CloneList> cloneDictionary = new Dictionary<string, CloneList>();

                    for (int k = 1; k < aminoAcidInformation.summaryData.ElementAt(j).data.Count; k++)
                    {
                        MySequence tmpData = aminoAcidInformation.summaryData.ElementAt(j);

                        // Rows of exactly 14 cells match neither test and are skipped, as are rows
                        // whose column 2 is neither functionality text.
                        if (tmpData.data.ElementAt(k).Length > 14 && (tmpData.data.ElementAt(k)[2] == functionality || tmpData.data.ElementAt(k)[2] == functionalityComment))
                        {

                            if (!cloneDictionary.ContainsKey(tmpData.data.ElementAt(k)[cdrGene[0]]))
                            {
                                if (tmpData.data.ElementAt(k)[cdrGene[0]] != "")
                                {
                                    List<int> numbers = new List<int>();
                                    numbers.Add(Convert.ToInt32(tmpData.data.ElementAt(k)[0]));
                                    cloneDictionary.Add(tmpData.data.ElementAt(k)[cdrGene[0]], new CloneList(1, numbers));
                                }
                            }
                            else
                            {
                                cloneDictionary[tmpData.data.ElementAt(k)[cdrGene[0]]].cloneCounter += 1;
                                cloneDictionary[tmpData.data.ElementAt(k)[cdrGene[0]]].seqIdentifierClones.Add(Convert.ToInt32(tmpData.data.ElementAt(k)[0]));

                            }
                        }
                        else if (tmpData.data.ElementAt(k).Length < 14 && tmpData.data.ElementAt(k).Length > 4 && (tmpData.data.ElementAt(k)[2] == functionality || tmpData.data.ElementAt(k)[2] == functionalityComment))
                        {

                            // Short rows must reach column cdrGene[1]: 5 for CDR1, 6 for CDR2 and
                            // 4 for CDR3.
                            if (!cloneDictionary.ContainsKey(tmpData.data.ElementAt(k)[cdrGene[1]]))
                            {

                                if (tmpData.data.ElementAt(k)[cdrGene[1]] != "")
                                {
                                    List<int> numbers = new List<int>();

                                    if (!tmpData.data.ElementAt(k)[0].Contains("Sequence"))
                                    {
                                        numbers.Add(Convert.ToInt32(tmpData.data.ElementAt(k)[0]));
                                        cloneDictionary.Add(tmpData.data.ElementAt(k)[cdrGene[1]], new CloneList(1, numbers));
                                    }
                                    else // Problem with some imgt summary files due to left out identifier numbers 
                                    {
                                        // Rows whose identifier cell holds "Sequence" are taken to
                                        // lack their own identifier, so the row five further down
                                        // supplies the identifier of this row's CDR key; this
                                        // throws if fewer than five rows follow.
                                        numbers.Add(Convert.ToInt32(tmpData.data.ElementAt(k + 5)[0]));
                                        cloneDictionary.Add(tmpData.data.ElementAt(k)[cdrGene[1]], new CloneList(1, numbers));
                                    }


                                }
                            }
                            else
                            {
                                cloneDictionary[tmpData.data.ElementAt(k)[cdrGene[1]]].cloneCounter += 1;
                                cloneDictionary[tmpData.data.ElementAt(k)[cdrGene[1]]].seqIdentifierClones.Add(Convert.ToInt32(tmpData.data.ElementAt(k)[0]));

                            }
                        }
                    }
                    retList.Add(cloneDictionary);
                }
            
            return retList;
        }

        public List<Dictionary<string, CloneList>> extractAllCDRSequences(MySequenceData aminoAcidInformation, string type)
        {
            // Same grouping as extractFunctionalitySequences without the functionality test: every
            // row of a usable length is grouped by its CDR cell.
            int[] cdrGene = this.getCDRType(type);
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

           
                for (int j = 0; j < aminoAcidInformation.summaryData.Count; j++)
                {
                    Dictionary<string, CloneList> cloneDictionary = new Dictionary<string, CloneList>();

                    for (int k = 1; k < aminoAcidInformation.summaryData.ElementAt(j).data.Count; k++)
                    {
                        MySequence tmpData = aminoAcidInformation.summaryData.ElementAt(j);
                        // Same row-length split: over 14 cells uses cdrGene[0], 5 to 13 cells uses
                        // cdrGene[1], and exactly 14 cells is skipped.
                        if (tmpData.data.ElementAt(k).Length > 14)
                        {
                            if (!cloneDictionary.ContainsKey(tmpData.data.ElementAt(k)[cdrGene[0]]))
                            {

                                if (tmpData.data.ElementAt(k)[cdrGene[0]] != "")
                                {
                                    List<int> numbers = new List<int>();
                                    numbers.Add(Convert.ToInt32(tmpData.data.ElementAt(k)[0]));
                                    cloneDictionary.Add(tmpData.data.ElementAt(k)[cdrGene[0]], new CloneList(1, numbers));
                                }
                            }
                            else
                            {
                                cloneDictionary[tmpData.data.ElementAt(k)[cdrGene[0]]].cloneCounter += 1;
                                cloneDictionary[tmpData.data.ElementAt(k)[cdrGene[0]]].seqIdentifierClones.Add(Convert.ToInt32(tmpData.data.ElementAt(k)[0]));

                            }
                        }
                        else if (tmpData.data.ElementAt(k).Length < 14 && tmpData.data.ElementAt(k).Length > 4)
                        {
                            if (!cloneDictionary.ContainsKey(tmpData.data.ElementAt(k)[cdrGene[1]]))
                            {

                                if (tmpData.data.ElementAt(k)[cdrGene[1]] != "")
                                {
                                    List<int> numbers = new List<int>();

                                    if (!tmpData.data.ElementAt(k)[0].Contains("Sequence"))
                                    {
                                        numbers.Add(Convert.ToInt32(tmpData.data.ElementAt(k)[0]));
                                        cloneDictionary.Add(tmpData.data.ElementAt(k)[cdrGene[1]], new CloneList(1, numbers));
                                    }
                                    else // Problem with some imgt summary files due to left out identifier numbers 
                                    {
                                        // Same five-row look-ahead as the functionality variant:
                                        // the identifier comes from row k + 5, the key from this
                                        // row, and the index must stay within the row list.
                                        numbers.Add(Convert.ToInt32(tmpData.data.ElementAt(k + 5)[0]));
                                        cloneDictionary.Add(tmpData.data.ElementAt(k)[cdrGene[1]], new CloneList(1, numbers));
                                    }
                                }
                            }
                            else
                            {
                                cloneDictionary[tmpData.data.ElementAt(k)[cdrGene[1]]].cloneCounter += 1;
                                cloneDictionary[tmpData.data.ElementAt(k)[cdrGene[1]]].seqIdentifierClones.Add(Convert.ToInt32(tmpData.data.ElementAt(k)[0]));
                            }
                        }
                    }
                    retList.Add(cloneDictionary);
                }
            
            return retList;
        }

        private List<Dictionary<string, CloneList>> filterOneCloneCounterSequences(List<Dictionary<string, CloneList>> cloneDictionary)
        {
            // Keeps entries whose counter is above 1 from the first dictionary only, returned as a
            // one-element list. Example: counters 3, 1 and 2 keep two entries. An empty input list
            // throws at ElementAt(0).
            Dictionary<string, CloneList> filteredList = new Dictionary<string, CloneList>();
            List<Dictionary<string, CloneList>> retList = new List<Dictionary<string, CloneList>>();

            for (int i = 0; i < cloneDictionary.ElementAt(0).Count; i++)
            {
                if (cloneDictionary.ElementAt(0).ElementAt(i).Value.cloneCounter > 1)
                {
                    filteredList[cloneDictionary.ElementAt(0).ElementAt(i).Key] = cloneDictionary.ElementAt(0).ElementAt(i).Value;
                }
            }

            retList.Add(filteredList);

            return retList;
        }


        /// <summary>
        /// prints all sequence identifiers of a given list to string representation
        /// </summary>
        /// <param name="cloneList"></param>
        /// <returns></returns>
        private List<string> printSeqIdentifiersToString(Dictionary<string,CloneList> cloneList)
        {
            // Each entry becomes its identifiers, each preceded by a space, in the order they were
            // added. Example: identifiers 3 and 7 give " 3 7".
            List<string> retList = new List<string>();

            string tempList = "";
            
            for (int i = 0; i < cloneList.Count; i++)
            {
                tempList = "";
                for (int j = 0; j < cloneList.ElementAt(i).Value.seqIdentifierClones.Count; j++)
                {
                    tempList = tempList + " " + cloneList.ElementAt(i).Value.seqIdentifierClones.ElementAt(j).ToString();
                        
                }
                retList.Add(tempList);
            }

            return retList;
        }


        /// <summary>
        /// Prints calculated clone sequences with count and percentual information
        /// </summary>
        /// <param name="cloneLists"></param>
        /// <param name="cdrFileName"></param>
        /// <param name="basicsFileName"></param>
        /// <param name="totalNumberSeqs"></param>
        /// <param name="basics"></param>
        public void printCloneLists(List<Dictionary<string, CloneList>> cloneLists, string cdrFileName, string basicsFileName, int totalNumberSeqs, SequenceFunctionality basics)
        {
            // util.path is set by parseOutputPath; the output folder is that path, then "results",
            // then patientID up to its first dot, e.g. "S1.txt" gives "S1", and an ID without a
            // dot is used whole.
            Utilities util = new Utilities();
            util.parseOutputPath();
            String path = this.loader.patientID.Split('.')[0];
            string subDir = System.IO.Path.Combine(util.path + @"\results\", path);
            // The folder is created even when both flags are false and no file follows.
            if (!Directory.Exists(subDir))
            {
                System.IO.Directory.CreateDirectory(subDir);
            }
            string cdrFilePath = util.path + @"\results\" + path + @"\" + cdrFileName + ".csv";
            string basicsFilePath = util.path + @"\results\" + path + @"\" + basicsFileName + ".csv"; 
            
            if (this.basicFile)
            {
                // StreamWriter opened on a path replaces any existing file of that name.
                StreamWriter basicsWrite = new StreamWriter(basicsFilePath);
                
                // The clonotype count covers only the first dictionary, while the CDR file below
                // lists the keys of every dictionary.
                basicsWrite.WriteLine("Number of clonotypes: " + cloneLists.ElementAt(0).Count.ToString());
                basicsWrite.WriteLine("Total number of clones: "+ totalNumberSeqs.ToString());
                // The first total adds the no-result sequences, parsed or counted by the loader, to
                // the three classified lists; the next line leaves them out.
                basicsWrite.WriteLine("Total number of sequences in data sample (with list of no result sequences): " + (basics.productiveList.Count() + basics.nonProductiveList.Count() + basics.unknownList.Count() + basics.noResultList.Count + this.loader.counterSummaryNoResult).ToString());
                basicsWrite.WriteLine("Total number of sequences in data sample (excluded list of no result sequences): " + (basics.productiveList.Count() + basics.nonProductiveList.Count() + basics.unknownList.Count()).ToString());
                basicsWrite.WriteLine("Total number of functional sequences: " + basics.productiveList.Count().ToString());
                basicsWrite.WriteLine("Total number of non-functional sequences: " + basics.nonProductiveList.Count().ToString());
                basicsWrite.WriteLine("Total number of unknown sequences: " + basics.unknownList.Count().ToString());
                // The no-result line uses the parsed list when it has entries and the loader's
                // counter otherwise; the percentage is taken over the full total including
                // no-result rows. Example: 90 classified rows and 10 counted no-result rows give
                // 10.
                if(basics.noResultList.Count != 0)
                {
                    basicsWrite.WriteLine("Total number of no result sequences: " + basics.noResultList.Count().ToString());
                    basicsWrite.WriteLine("Percentage of no result sequences (based total number of sequences): " + (((Convert.ToDouble(basics.noResultList.Count) / (basics.productiveList.Count() + basics.nonProductiveList.Count() + basics.unknownList.Count() + basics.noResultList.Count + this.loader.counterSummaryNoResult)) * 100)));
                }else
                {
                    basicsWrite.WriteLine("Total number of no result sequences: " + this.loader.counterSummaryNoResult.ToString());
                    basicsWrite.WriteLine("Percentage of no result sequences (based total number of sequences): " + (((Convert.ToDouble(this.loader.counterSummaryNoResult) / (basics.productiveList.Count() + basics.nonProductiveList.Count() + basics.unknownList.Count() + this.loader.counterSummaryNoResult)) * 100)));
                }
                // Old diversity is the inverse ratio, clones over clonotypes: 100 clones over 40
                // clonotypes give 2.5; with no clonotypes the division gives infinity or NaN.
                basicsWrite.WriteLine("Diversity (old value): " + (totalNumberSeqs /  Convert.ToDouble(cloneLists.ElementAt(0).Count)).ToString());
                basicsWrite.Close();
            }
            if (this.cdr) {
                StreamWriter cdrWrite = new StreamWriter(cdrFilePath);
                
                // Columns are separated by semicolons.
                cdrWrite.WriteLine("Sequence;Count;Percentage(#ofClones/totalNumberOfClones*100)");
                for (int i = 0; i < cloneLists.Count; i++)
                {
                    for (int j = 0; j < cloneLists.ElementAt(i).Count; j++)
                    {
                        // One line per key of every dictionary; the percentage is counter divided
                        // by totalNumberSeqs times 100, left unrounded. Example: 5 of 200 gives
                        // 2.5.
                        cdrWrite.WriteLine(cloneLists.ElementAt(i).Keys.ElementAt(j) + ";" + cloneLists.ElementAt(i).Values.ElementAt(j).cloneCounter.ToString() + ";" + ((cloneLists.ElementAt(i).Values.ElementAt(j).cloneCounter / Convert.ToDouble(totalNumberSeqs)) * 100.0));

                    }
                }

                cdrWrite.Close();
            }
        }

        /// <summary>
        /// Value type of every clone dictionary here. Each creation site passes a counter of 1 with
        /// a one-identifier list, and each repeat adds 1 and appends one identifier, so
        /// cloneCounter equals the number of identifiers.
        /// </summary>
        public class CloneList
        {
            private int cloneCounter_;
            private List<int> seqIdentifierClones_;
            private string type_;

            public int cloneCounter
            {
                get { return cloneCounter_; }
                set { cloneCounter_ = value; }
            }

            public List<int> seqIdentifierClones
            {
                get { return seqIdentifierClones_; }
                set { seqIdentifierClones_ = value; }
            }

            public string type
            {
                get { return type_; }
                set { type_ = value; }
            }

            /// <summary>
            /// The list is stored by reference, so appends made through seqIdentifierClones change
            /// the caller's list object.
            /// </summary>
            public CloneList(int counter, List<int> sequenceClones, string type)
            {
                this.cloneCounter = counter;
                this.seqIdentifierClones = sequenceClones;
                this.type = type;
            }

            /// <summary>
            /// Leaves type null; every CloneList created in this class uses this constructor.
            /// </summary>
            public CloneList(int counter, List<int> sequenceClones)
            {
                this.cloneCounter = counter;
                this.seqIdentifierClones = sequenceClones;
            }


        }
    }
}
