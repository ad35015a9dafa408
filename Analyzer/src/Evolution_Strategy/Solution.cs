/*
 * Represents a candidate parameter set for the model y = a(1 − e^(−b·x)) + k·x. Mutate moves each
 * parameter by a Gaussian step relative to its size. Evaluate scores the parameters against a
 * Problem as a mean squared error and keeps the per-point values, and Export writes those values
 * to a file. CompareTo orders solutions by quality, so sorting puts the smallest error first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Analyzer.Evolution_Strategy
{
    public class Solution : IComparable
    {
        public double a { get; set; }
        public double b { get; set; }

        public double k { get; set; }
        public double d { get; set; }
        
        public double quality { get; private set; }


        public IList<double> xList { get; private set; }
        public IList<double> yList { get; private set; }
        public IList<double> yList_ { get; private set; }


        public Solution()
        {
            a = 5000;
            b = 0.0001;

            k = 0.05;
            d = 0;

            // MaxValue marks an unevaluated solution, so it sorts after any evaluated one.
            quality = Double.MaxValue;
        }

        public void Mutate(Random random, double sigma)
        {
            // Steps are relative: with sigma 0.5 and a draw of 1, a = 5000 becomes 7500. A
            // parameter at 0, as d starts, stays 0.
            a += a * RandomGaussian(random) * sigma;
            b += b * RandomGaussian(random) * sigma;

            d += d * RandomGaussian(random) * sigma;
            k += k * RandomGaussian(random) * sigma;
        }

        private double RandomGaussian(Random random)
        {
            // see http://www.taygeta.com/random/gaussian.html (Polar form of the Box-Muller transformation)
            // better: http://www.taygeta.com/random/gaussian.html (Improved Polar Algorithm)

            double randomValue, u1, u2;
            u1 = random.NextDouble();
            u2 = random.NextDouble();

            // Two uniform draws give one standard normal value.
            randomValue = Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2); //Random normal(Gaussian) random variable with mean 0 and std dev 1.
            return randomValue;
        }

        public void Evaluate(Problem problem)
        {
            double sum = 0;

            xList = new List<double>();
            yList = new List<double>();
            yList_ = new List<double>();

            for (int i = 0; i < problem.N; i++)
            {
                var x = problem.X[i];
                var y = problem.Y[i];

                // Example: a=5000, b=0.0001, k=0.05 and x=1000 give 5000·(1 − e^−0.1) + 50 ≈
                // 525.8, so an observed y of 530 adds 4.2² ≈ 17.6 to the sum.
                var y_ = a * (1 - Math.Exp(-b * x)) + k * x;

                var residual = y - y_;

                sum += residual * residual;

                xList.Add(x);
                yList.Add(y);
                yList_.Add(y_);
            }

            // With N = 0 this is 0/0, so quality becomes NaN.
            quality = sum / problem.N;

        }

        public Solution Clone()
        {
            // The point lists are not copied, and the clone keeps its parent's quality until
            // Evaluate recomputes it.
            return new Solution() { a = this.a, b = this.b, k = this.k, d = this.d, quality = this.quality };
        }

        public override string ToString()
        {
            return "a=" + a + ", b=" + b + ", d=" + d + ", k=" + k + "; quality=" + quality;
        }

        /// <summary>
        /// Evaluate must have run first, because the rows come from xList, yList and yList_. The
        /// column header line starts with the divider, which leaves the x column unnamed.
        /// </summary>
        public void Export(string path)
        {
            string divider = "\t";

            StreamWriter writer = new StreamWriter(path);

            writer.WriteLine("y = a * (1 - Math.Exp(-b * x)) + k * x + d");
            writer.WriteLine();
            writer.WriteLine("a = " + a);
            writer.WriteLine("b = " + b);
            writer.WriteLine("k = " + k);
            writer.WriteLine("d = " + d);
            writer.WriteLine();
            writer.WriteLine("quality = " + quality);
            writer.WriteLine();
            writer.WriteLine();
            writer.WriteLine(divider + "y (orig)" + divider + "y (estd)");

            for (int i = 0; i < xList.Count(); i++)
                writer.WriteLine(xList[i] + divider + yList[i] + divider + yList_[i]);

            writer.Close();
        }

        public int CompareTo(object obj)
        {
            Solution solution = obj as Solution;
            // An object that is not a Solution compares equal to everything.
            if (solution != null)
                return this.quality.CompareTo(solution.quality);
            else
                return 0;
            
        }
    }
}
