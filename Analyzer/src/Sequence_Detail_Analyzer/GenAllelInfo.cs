using Importer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Analyzer.Sequence_Detail_Analyzer
{
    /// <summary>
    /// Counts V, D and J genes or alleles and their pairings across all rows of every table in the
    /// sequence data; row 0 of each table is skipped in every loop here.
    /// </summary>
    public class GenAllelInfo
    {
        /*
         * This class includes basic data processing methods to extract basic data
         */

        public LoadIMGTFiles loader;
        public SequenceBasics basics;
        public SequenceAnalyzer analyzer;

        /// <summary>
        /// One frequency table per segment, keyed by the matched gene or allele text, with the
        /// count of rows it appeared in.
        /// </summary>
        public class VDJUsage
        {
            public VDJUsage()
            {
                vGeneInformation = new Dictionary<string, int>(); //vGene gene usage
                jGeneInformation = new Dictionary<string, int>(); //jGene gene usage
                dGeneInformation = new Dictionary<string, int>(); //dGene gene usage 
            }

            public Dictionary<string, int> vGeneInformation { get; set; } //vGene gene usage
            public Dictionary<string, int> jGeneInformation { get; set; } //jGene gene usage
            public Dictionary<string, int> dGeneInformation { get; set; } //dGene gene usage 

        }

        /// <summary>
        /// Result of a combination count: each pairing string with its count, a row identifier per
        /// distinct pairing, and the number of rows examined.
        /// </summary>
        public class CombinationInfo
        {
            public Dictionary<string, int> geneInformation { get; set; }
            public List<string> identity { get; set; }
            public int totalNumberOfSequences { get; set; }
        }

        /// <summary>
        /// Holds one inner list whose first element is the gene-level usage and whose second is the
        /// allele-level usage; only the level asked for gets filled.
        /// </summary>
        private List<List<VDJUsage>> vdjGeneAllelInformationValue;
        private Dictionary<string, int> vdjCombinationInformationValue;
        private List<string> identityValue;
        private int totalNumberOfSequencesValue;

        public List<List<VDJUsage>> vdjGeneAllelInformation
        {
            get { return vdjGeneAllelInformationValue; }
            set { vdjGeneAllelInformationValue = value; }
        }

        public Dictionary<string, int> vdjCombinationInformation
        {
            get { return vdjCombinationInformationValue; }
            set { vdjCombinationInformationValue = value; }
        }

        public List<string> identity
        {
            get { return identityValue; }
            set { identityValue = value; }
        }

        public int totalNumberOfSequences
        {
            get { return totalNumberOfSequencesValue; }
            set { totalNumberOfSequencesValue = value; }
        }

        public GenAllelInfo(LoadIMGTFiles loader, string functionality)
        {
            this.loader = loader;
        }
        public GenAllelInfo(string filename, List<string> files, string functionality, bool gen)
        {

        }
        public GenAllelInfo(string filename, List<string> files, string functionality)
        {

        }
        /// <summary>
        /// Fills only the per-segment usage counts; the combination properties stay null.
        /// </summary>
        public GenAllelInfo(MySequenceData sequenceInformation, string functionality, string gen)
        {
            vdjGeneAllelInformation = extractGeneInformation(sequenceInformation, functionality, gen);
        }

        /// <summary>
        /// The filtered result of extractGeneCombinations is overwritten at once, so the stored
        /// counts always cover every row whatever functionality says.
        /// </summary>
        public GenAllelInfo(MySequenceData sequenceInformation, string functionality, string gen, string combination, bool fragmented = true)
        {
            CombinationInfo combinations = extractGeneCombinations(sequenceInformation, functionality, gen, combination, true);
            combinations = extractAllGeneCombinations(sequenceInformation, gen, combination, fragmented);

            vdjCombinationInformation = combinations.geneInformation;
            identity = combinations.identity;
            totalNumberOfSequences = combinations.totalNumberOfSequences;

        }

        /// <summary>
        /// this method matches gene types. For example prodA.IGKV1-33*01 is 
        /// going to be matched with V1-33.
        /// 
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static List<string> geneMatcher(string text)
        {
            List<string> geneType = new List<String>();

            // Inside brackets the pipes are literal, so the class matches V, J, D or a pipe.
            // Everything after the letter is optional, so a lone V in any word also matches.
            Regex r = new Regex("[V|J|D]\\w*\\s*\\d*\\w*\\s*\\/*\\w*\\-*\\s*\\w*\\d*");

            // Returns an empty list when nothing matches; duplicates within one call are dropped,
            // so a gene is counted once per cell.
            if (r.IsMatch(text) == true)
            {
                MatchCollection mc = r.Matches(text);

                foreach (Match m in mc)
                {
                    if (!(geneType.Contains(m.Value)))
                    {
                        geneType.Add(m.Value);
                    }
                }

            }

            return geneType;
        }

        private static List<string> allelMatcher(string text)
        {
            List<string> geneType = new List<String>();

            // Same pattern as geneMatcher but it must end in an asterisk plus optional digits, so
            // only allele names such as V1-33*01 match.
            Regex r = new Regex("[V|J|D]\\w*\\s*\\d*\\w*\\s*\\/*\\w*\\-*\\s*\\w*\\d*\\*\\d*");

            if (r.IsMatch(text) == true)
            {
                MatchCollection mc = r.Matches(text);

                foreach (Match m in mc)
                {
                    if ((!(geneType.Contains(m.Value))))
                    {
                        geneType.Add(m.Value);
                    }
                }

            }

            return geneType;
        }

        /// <summary>
        /// Cross product of the two lists joined by a space, with duplicates dropped; if either
        /// list is empty the result is empty. For example {A,B} by {X} gives "A X" and "B X".
        /// </summary>
        private static List<string> listCombiner(List<string> geneType1, List<string> geneType2)
        {
            List<string> tmpCombinationList = new List<string>();

            foreach (string tmp1 in geneType1)
            {
                foreach (string tmp2 in geneType2)
                {
                    if (!(tmpCombinationList.Contains(tmp1 + " " + tmp2)))
                    {
                        tmpCombinationList.Add(tmp1 + " " + tmp2);
                    }
                }
            }
            return tmpCombinationList;
        }

        /// <summary>
        /// This function extracts a VDJ combination according to the functionality criteria
        /// </summary>
        /// <param name="sequences">MySequenceVariableClass</param>
        /// <param name="j"> which row index</param>
        /// <param name="gen"> if "gen", then the gene level else the allel level is considered</param>
        /// <returns></returns>
        private List<List<string>> functionalityVDJCombinations(MySequence sequences, int j, string gen, string combinationSelection, bool fragmented)
        {
            List<List<string>> returnList = new List<List<string>>();

            // the columns within the IMGT file is not standardized. While human IGH .txt always contains the info
            // in column 3, 9 and 13, the same cannot be taken for granted for TRB and other data.
            // Thats why this steps is necessary.
            string vAlleles = "";
            string jAlleles = "";
            string dAlleles = "";

            // Rows too short for the columns of their layout give no genes.
            if (sequences.data.ElementAt(j).Length > 5 && sequences.data.ElementAt(j).Length < 10) // neccessary if no functionality is given
            {
                vAlleles = sequences.data.ElementAt(j)[3];
                jAlleles = sequences.data.ElementAt(j)[4];
                dAlleles = sequences.data.ElementAt(j)[5];
            }
            else if (sequences.data.ElementAt(j).Length > 13)
            {
                vAlleles = sequences.data.ElementAt(j)[3];
                jAlleles = sequences.data.ElementAt(j)[9];
                dAlleles = sequences.data.ElementAt(j)[13];
            }

            List<string> vAllelVDJCombination = geneAllelParserCombination(vAlleles, gen);
            List<string> jAllelVDJCombination = geneAllelParserCombination(jAlleles, gen);
            List<string> dAllelVDJCombination = geneAllelParserCombination(dAlleles, gen);

            List<string> tmpList = new List<string>();

            // Any selection other than VJ, VD, JD or VDJ yields an empty list, so nothing is
            // counted for the row.
            if (combinationSelection == "VJ") // if user wants to compare VJ, hence he sets the DropMenu to 'VJ', the corresponding list is combined
            {
                tmpList = listCombiner(vAllelVDJCombination, jAllelVDJCombination);
            }
            else if (combinationSelection == "VD")// same for VD
            {
                tmpList = listCombiner(vAllelVDJCombination, dAllelVDJCombination);
            }
            else if (combinationSelection == "JD")// and the JD combination
            {
                tmpList = listCombiner(jAllelVDJCombination, dAllelVDJCombination);
            }
            else if (combinationSelection == "VDJ")// if the user wants to compare VDJ, this combination is tracked down
            {
                // VDJ strings are ordered V, then D, then J, which differs from the column reading
                // order of V, J, D.
                foreach (string tmpV in vAllelVDJCombination)
                {
                    foreach (string tmpD in dAllelVDJCombination)
                    {
                        foreach (string tmpJ in jAllelVDJCombination)
                        {
                            if (!(tmpList.Contains(tmpV + " " + tmpD + " " + tmpJ)))
                            {
                                tmpList.Add(tmpV + " " + tmpD + " " + tmpJ);
                            }
                        }
                    }
                }
            }

            // Always returns a one-element outer list; callers iterate both levels.
            returnList.Add(tmpList);

            return returnList;

        }/// <summary>
         /// This function extracts a gene information according to the functionality criteria
         /// </summary>
         /// <param name="vdjGeneInfo">object of vdjUsage</param>
         /// <param name="sequences">MySequenceVariableClass</param>
         /// <param name="vdjAllelInfo"></param>
         /// <param name="j"> which row index</param>
         /// <param name="gen">if true, then the gene level else the allel level is considered</param>
         /// <returns></returns>
        private List<VDJUsage> functionalityVDJ(VDJUsage vdjGeneInfo, MySequence sequences, VDJUsage vdjAllelInfo, int j, bool gen)
        {
            List<VDJUsage> returnArray = new List<VDJUsage>();

            // the columns within the IMGT file is not standardized. While human IGH .txt always contains the info
            // in column 3, 9 and 13, the same cannot be taken for granted for TRB and other data.
            // Thats why this steps is necessary.
            string vAlleles = "";
            string jAlleles = "";
            string dAlleles = "";
            // Exactly 9 cells read columns 3 to 5; more than 13 cells read 3, 9 and 13; any other
            // row gives no genes.
            if (sequences.data.ElementAt(j).Length == 9)
            {
                vAlleles = sequences.data.ElementAt(j)[3];
                jAlleles = sequences.data.ElementAt(j)[4];
                dAlleles = sequences.data.ElementAt(j)[5];
            }
            else if (sequences.data.ElementAt(j).Length > 13)
            {
                vAlleles = sequences.data.ElementAt(j)[3];
                jAlleles = sequences.data.ElementAt(j)[9];
                dAlleles = sequences.data.ElementAt(j)[13];
            }

            if (gen == true)
            {
                vdjGeneInfo.vGeneInformation = geneAllelParser(vdjGeneInfo.vGeneInformation, vAlleles, "gen");
                vdjGeneInfo.jGeneInformation = geneAllelParser(vdjGeneInfo.jGeneInformation, jAlleles, "gen");
                vdjGeneInfo.dGeneInformation = geneAllelParser(vdjGeneInfo.dGeneInformation, dAlleles, "gen");
            }
            else// if gen == false, hence the allel information is written
            {
                vdjAllelInfo.vGeneInformation = geneAllelParser(vdjAllelInfo.vGeneInformation, vAlleles, "allel");
                vdjAllelInfo.jGeneInformation = geneAllelParser(vdjAllelInfo.jGeneInformation, jAlleles, "allel");
                vdjAllelInfo.dGeneInformation = geneAllelParser(vdjAllelInfo.dGeneInformation, dAlleles, "allel");
            }

            //insert the VDJUsage classes into an List
            returnArray.Add(vdjGeneInfo);
            returnArray.Add(vdjAllelInfo);

            return returnArray;

        }

        /// <summary>
        /// Counts only rows with more than 13 cells whose column 2 equals the functionality, with
        /// or without the " (see comment)" suffix. An empty functionality counts nothing.
        /// totalNumberOfSequences is left at 0.
        /// </summary>
        public CombinationInfo extractGeneCombinations(MySequenceData sequenceInformation, string functionality, string gen, string combinationSelection, bool fragmented = true)
        {
            CombinationInfo returnClass = new CombinationInfo();
            List<String> identity = new List<String>();

            Dictionary<string, int> geneInformation = new Dictionary<string, int>();

            for (int i = 0; i < sequenceInformation.summaryData.Count; i++)
            {
                MySequence sequences = sequenceInformation.summaryData.ElementAt(i);

                for (int j = 1; j < sequences.data.Count; j++)
                {
                    if (sequences.data.ElementAt(j).Length > 13 && functionality != "")
                        //if functionality is provided, hence not empty then the box is checked and the corresponding information selected with all the implicated methods
                    {
                        if (sequences.data.ElementAt(j)[2] == functionality ||
                                                sequences.data.ElementAt(j)[2] == functionality + " (see comment)")
                        {
                            //it extracts, how many times a certain VDJ comination was identified:
                            List<List<string>> tmpList = functionalityVDJCombinations(sequences, j, gen, combinationSelection, fragmented);

                            foreach (List<string> tmpstrList in tmpList)
                            {
                                foreach (string tmpstr in tmpstrList)
                                {

                                    if (!(geneInformation.ContainsKey(tmpstr)))
                                    {

                                        geneInformation.Add(tmpstr, 1);
                                        // Identity records column 1 of the first row that produced
                                        // each new pairing only, so its length equals the number
                                        // of distinct pairings.
                                        identity.Add(sequences.data.ElementAt(j)[1]);


                                    }
                                    else
                                    {
                                        geneInformation[tmpstr] += 1;
                                    }

                                }

                            }
                        }
                    }
                }
            }

            returnClass.geneInformation = geneInformation;
            returnClass.identity = identity;

            return returnClass;
        }

        /// <summary>
        /// Counts every row with more than 4 cells whatever its functionality. A row adds to the
        /// total even when it yields no pairing, so counts may sum to less or more than the total.
        /// </summary>
        public CombinationInfo extractAllGeneCombinations(MySequenceData sequenceInformation, string gen, string combinationSelection, bool fragmented = true)
        {
            CombinationInfo returnClass = new CombinationInfo();
            List<String> identity = new List<String>();

            Dictionary<string, int> geneInformation = new Dictionary<string, int>();
            int amountOfSequences = 0;

            for (int i = 0; i < sequenceInformation.summaryData.Count; i++)
            {
                MySequence sequences = sequenceInformation.summaryData.ElementAt(i);

                for (int j = 1; j < sequences.data.Count; j++)
                {
                    if (sequences.data.ElementAt(j).Length > 4) // in case no functionality is set, only need to 
                                                                // have somehow some information in place.
                    {
                        //it extracts, how many times a certain VDJ comination was identified:
                        List<List<string>> tmpList = functionalityVDJCombinations(sequences, j, gen, combinationSelection, fragmented);

                        foreach (List<string> tmpstrList in tmpList)
                        {
                            foreach (string tmpstr in tmpstrList)
                            {

                                if (!(geneInformation.ContainsKey(tmpstr)))
                                {

                                    geneInformation.Add(tmpstr, 1);
                                    identity.Add(sequences.data.ElementAt(j)[1]);


                                }
                                else
                                {
                                    geneInformation[tmpstr] += 1;
                                }
                            }
                        }
                        amountOfSequences++;
                    }
                }
            }

            returnClass.geneInformation = geneInformation;
            returnClass.identity = identity;
            returnClass.totalNumberOfSequences = amountOfSequences;


            return returnClass;
        }
        /// <summary>
        /// this method basically extracts v,d and j gene usage from the tabular dataset. 
        /// </summary>
        /// <param name="sequenceInformation"></param>
        /// <param name="functionality"></param>
        /// <param name="gen">if "gen" then gene type, otherwiese allele type are extracted</param>
        /// <returns></returns>
        private List<List<VDJUsage>> extractGeneInformation(MySequenceData sequenceInformation, string functionality, string gen)
        {
            bool tmpGen = false;

            if (gen == "gen")
            { tmpGen = true; }

            List<List<VDJUsage>> returnList = new List<List<VDJUsage>>();
            VDJUsage vdjGeneInfo = new VDJUsage();
            VDJUsage vdjAllelInfo = new VDJUsage();

            List<VDJUsage> tmpVDJUsageList = new List<VDJUsage>();

            for (int i = 0; i < sequenceInformation.summaryData.Count; i++)
            {

                MySequence sequences = sequenceInformation.summaryData.ElementAt(i);

                for (int j = 1; j < sequences.data.Count; j++)
                {
                    // Rows under 13 cells need a functionality match. Rows over 13 are always
                    // counted. Rows of 9 to 12 cells are counted when no functionality is given.
                    // Rows of exactly 13 cells are never counted.
                    if (sequences.data.ElementAt(j).Length < 13 && functionality != "")
                    {
                        //if functionality is provided, hence not empty then the box is checked and the corresponding information selected with all the implicated methods
                        if ((sequences.data.ElementAt(j)[2] == functionality
                            || (sequences.data.ElementAt(j)[2] == functionality + " (see comment)")))
                        {
                            tmpVDJUsageList = functionalityVDJ(vdjGeneInfo, sequences, vdjAllelInfo, j, tmpGen);
                        }
                    }
                    else if (sequences.data.ElementAt(j).Length > 13)
                    {
                        tmpVDJUsageList = functionalityVDJ(vdjGeneInfo, sequences, vdjAllelInfo, j, tmpGen);
                    }
                    else if (sequences.data.ElementAt(j).Length < 13 && sequences.data.ElementAt(j).Length > 8)
                    {
                        tmpVDJUsageList = functionalityVDJ(vdjGeneInfo, sequences, vdjAllelInfo, j, tmpGen);
                    }

                }

            }

            returnList.Add(tmpVDJUsageList);

            return returnList;


        }

        /// <summary>
        /// This function splits and parses the VDJ calls given within the 
        /// IMGT file according to the choice if allel or gene information is required
        /// </summary>
        /// <param name="geneInformation"></param>
        /// <param name="geneInfo"></param>
        /// <param name="parseInfo"></param>
        /// <returns></returns>
        private static Dictionary<string, int> geneAllelParser(Dictionary<string, int> geneInformation, string geneInfo, string parseInfo)
        {
            if (geneInfo != "")
            {
                List<string> geneTypes = new List<string>();
                if (parseInfo == "gen")
                {
                    geneTypes = geneMatcher(geneInfo);
                }
                else
                {
                    geneTypes = allelMatcher(geneInfo);
                }

                foreach (string tmpGeneType in geneTypes)
                {

                    if (!(geneInformation.ContainsKey(tmpGeneType)))
                    {

                        geneInformation.Add(tmpGeneType, 1);


                    }
                    else
                    {
                        geneInformation[tmpGeneType] += 1;
                    }

                }
            }

            return geneInformation;
        }
        /// <summary>
        /// This function basically splits the given gene information parses them a according to the choice if the allel or gene info is needed
        /// </summary>
        /// <param name="geneInfo">to be parsed information</param>
        /// <param name="parseInfo">gene or allel information info</param>
        /// <returns></returns>
        private static List<string> geneAllelParserCombination(string geneInfo, string parseInfo)
        {

            List<string> geneTypes = new List<string>();

            if (geneInfo != "")
            {
                if (parseInfo == "gen")
                {
                    geneTypes = geneMatcher(geneInfo);
                }
                else
                {
                    geneTypes = allelMatcher(geneInfo);
                }
            }

            return geneTypes;
        }




    }
}
