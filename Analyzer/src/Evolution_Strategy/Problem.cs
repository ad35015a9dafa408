/*
 * Holds paired x and y samples, taken either from two lists or from a text file with one pair per
 * line, and N counts the samples.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Analyzer.Evolution_Strategy
{
    public class Problem
    {
        public IList<double> X { get; private set; }
        public IList<double> Y { get; private set; }
        public int N { get; set; }


        static private string[] separators = new string[] { " ", "\t", ";" };

        /// <summary>
        /// The lists are kept by reference, so later changes to them show through X and Y, while N
        /// stays the x count at construction.
        /// </summary>
        public Problem(List<double> xValues, List<double> yValues)
        {
            X = xValues;
            Y = yValues;
            N = xValues.Count;
        }

        public Problem(string fileName)
        {
            X = new List<double>();
            Y = new List<double>();

            using (StreamReader reader = new StreamReader(fileName))
            {
                String line = reader.ReadLine();

                while (line != null)
                {
                    // With StringSplitOptions.None, adjacent separators leave empty fields, so x
                    // and y must be divided by a single space, tab or semicolon. Extra fields are
                    // ignored.
                    string[] splitted = line.Split(separators, StringSplitOptions.None);

                    X.Add(Double.Parse(splitted[0]));
                    Y.Add(Double.Parse(splitted[1]));

                        line = reader.ReadLine();
                }
            }
            N = X.Count;
        }

    }
}
