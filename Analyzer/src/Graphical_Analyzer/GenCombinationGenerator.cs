/*
 * Builds every pairing of the names read from two text files, or for VDJ every triple from three
 * files, as dictionary keys with a count of zero. The files sit in the output path's "current"
 * folder. The constructor picks the files from the gene type and the allel flag, chooses the pair
 * or triple from the combination code, and stores the result in combinationsMaximum. reader
 * extracts one name from each line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Forms_Transplant.GUI_Forms;

namespace Analyzer.Graphical_Analyzer
{
    public class GenCombinationGenerator
    {

        /// <summary>
        /// Stays empty when combination is none of "VJ", "VD", "JD" or "VDJ". No code here changes
        /// the zero values.
        /// </summary>
        public Dictionary<string, int> combinationsMaximum = new Dictionary<string, int>();
        
        //the path to the file from absolute path ... like C:\\path... \\path...etc
        string fileV = "";
        string fileJ = "";
        string fileD = "";
        Utilities util = new Utilities();

        public GenCombinationGenerator(string geneTyp, string allel ,string combination)
        {
            string path= util.parseOutputPath();

            
            // Only the exact value "gen" selects the plain files, and anything else selects the
            // Allele files. For example, geneTyp "T" gives "TV.txt" versus "TVAllele.txt" under
            // path + "current\\".
            if (allel == "gen")
            {
                fileV = path + "current\\" + geneTyp + "V.txt";
                fileJ = path + "current\\" + geneTyp + "J.txt";
                fileD = path + "current\\" + geneTyp + "D.txt";
            }
            else
            {
                fileV = path + "current\\" + geneTyp + "VAllele.txt";
                fileJ = path + "current\\" + geneTyp + "JAllele.txt";
                fileD = path + "current\\" + geneTyp + "DAllele.txt";
            }

            if (combination == "VJ")
            {
                combinationsMaximum = buildListWithCombinations(fileV, fileJ);
            }
            else if (combination == "VD")
            {
                combinationsMaximum = buildListWithCombinations(fileV, fileD);
            }
            else if (combination == "JD")
            {
                combinationsMaximum = buildListWithCombinations(fileJ, fileD);
            }
            else if(combination == "VDJ")
            {
                // The argument order is V, D, J, so keys read "v d j" even though the pair cases
                // put V before J and J before D.
                combinationsMaximum = build3DListsWithCombinations(fileV, fileD, fileJ);
            }
        }

        /// <summary>
        /// The nested loops produce the full product, so files of 3, 2 and 4 names give 24 keys.
        /// There are fewer when a file repeats a name, because an existing key is not added again.
        /// </summary>
        public Dictionary<string, int> build3DListsWithCombinations(string file1, string file2 , string file3)
        {

            List<string> list1 = reader(file1);
            List<string> list2 = reader(file2);
            List<string> list3 = reader(file3);

            Dictionary<string, int> combinations = new Dictionary<string, int>();

            for (int i = 0; i < list1.Count; i++)
            {
                for (int j = 0; j < list2.Count; j++)
                {
                    for (int k = 0; k < list3.Count; k++)
                    {
                        string s = list1.ElementAt(i) + " " + list2.ElementAt(j) + " " + list3.ElementAt(k);

                        if (!combinations.Keys.Contains(s))
                        {
                            combinations[s] = 0;
                        }
                    }
                }
            }

            return combinations;

        }

        public Dictionary<string, int> buildListWithCombinations(string file1, string file2)
        {

            List<string> list1 = reader(file1);
            List<string> list2 = reader(file2);

            Dictionary<string, int> combinations = new Dictionary<string, int>();

            for (int i = 0; i < list1.Count; i++)
            {
                for (int j = 0; j < list2.Count; j++)
                {
                    // Names are joined by one space, so "p" and "q" give the key "p q".
                    string s = list1.ElementAt(i) + " " + list2.ElementAt(j);

                    if (!combinations.Keys.Contains(s))
                    {
                        combinations[s] = 0;
                    }
                }
            }

            return combinations;

        }


        private List<string> reader(string file1)
        {

            List<string> list1File = new List<string>();
            using (StreamReader readv = new StreamReader(file1))
            {
                while (!readv.EndOfStream)
                {
                    String line = readv.ReadLine();
                    // Splits at every 'B' or 'H' and keeps the piece after the first one, so
                    // "xBq1Hz" yields "q1". A line with neither letter leaves only one piece, and
                    // arr[1] then throws.
                    String[] arr = line.Split('B', 'H');
                    list1File.Add(arr[1]);
                }
            }
            return list1File;
        }
    }
}
