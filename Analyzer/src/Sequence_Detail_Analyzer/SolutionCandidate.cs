/*
 * Holds one candidate parameter set for a curve fit against chart points, plus a sigma value for
 * each parameter. evaluate scores the candidate by the squared error of getExponentialValue
 * against the points and stores that score in quality. CompareTo orders candidates by that score,
 * so an ascending sort puts the closest fit first. getReziprocValue, getSqrtValue and getValue
 * compute other curve shapes from the same fields but play no part in the score.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace Analyzer.Sequence_Detail_Analyzer
{
    public class SolutionCandidate : IComparable
    {
        /// <summary>
        /// Level that getValue approaches over time; the gap plateau - y0 is split between its fast
        /// and slow terms.
        /// </summary>
        private double plateauValue;       //sum of fast and slow depletion is equal to one

        private double kFastValue;         //the faster, the lower percentage of B cells due to donor capability

        private double kSlowValue;         //the slower, the higher percentage of B cells due to donor capability

        /// <summary>
        /// Share of plateau - y0 given to the fast term in getValue, the rest going to the slow
        /// term; a value outside 0 to 1 makes one of the two parts negative.
        /// </summary>
        private double percentageValue;    //this describes the percentage of plateau which is determine by kFast

        /// <summary>
        /// Sum of squared residuals written by evaluate, so lower means a closer fit; it stays 0
        /// until evaluate runs.
        /// </summary>
        private double qualityValue;         //how 'good' is the regression

        /// <summary>
        /// Constant offset in all four curve methods; getValue returns exactly y0 at time 0.
        /// </summary>
        private double y0Value;         //offset of the decreasing regression which represents the plateau

        /// <summary>
        /// Height of the saturating term in getExponentialValue and getReziprocValue.
        /// </summary>
        private double aValue;

        /// <summary>
        /// Decay rate in getExponentialValue and numerator of the b / x term in getReziprocValue.
        /// </summary>
        private double bValue;

        /// <summary>
        /// Slope of the linear term shared by the exponential, reciprocal and square-root curves.
        /// </summary>
        private double kValue;

        /// <summary>
        /// Second constant offset, added to y0 in those same three curves.
        /// </summary>
        private double dValue;

        /// <summary>
        /// Coefficient of the square-root term, read only by getSqrtValue.
        /// </summary>
        private double cValue;

        //additional variables for curve fitting procedure
        private double sigmaCValue;

        private double sigmaKValue;        //sigma value for curve fitting

        private double sigmaAValue;        //sigma value for curve fitting

        private double sigmaBValue;

        private double sigmaDValue;

        private double sigmaPlateauValue;

        private double sigmaKFastValue;

        private double sigmaKSlowValue;

        private double sigmaPercentageValue;        //sigma value for curve fitting

        public double plateau
        {
            get
            { return plateauValue; }
            set
            { plateauValue = value; }
        }

        public double kFast
        {
            get
            { return kFastValue; }
            set
            { kFastValue = value; }
        }

        public double kSlow
        {
            get
            { return kSlowValue; }
            set
            { kSlowValue = value; }
        }

        public double percentage
        {
            get
            { return percentageValue; }
            set
            { percentageValue = value; }
        }

        public double quality
        {
            get
            { return qualityValue; }
            set
            { qualityValue = value; }
        }

        public double y0
        {
            get
            { return y0Value; }
            set
            { y0Value = value; }
        }

        public double a
        {
            get
            { return aValue; }
            set
            { aValue = value; }
        }

        public double b
        {
            get
            { return bValue; }
            set
            { bValue = value; }
        }

        public double k
        {
            get
            { return kValue; }
            set
            { kValue = value; }
        }

        public double d
        {
            get
            { return dValue; }
            set
            { dValue = value; }
        }

        public double c
        {
            get
            { return cValue; }
            set
            { cValue = value; }
        }

        public double sigma_c
        {
            get
            { return sigmaCValue; }
            set
            { sigmaCValue = value; }
        }

        public double sigma_k
        {
            get
            { return sigmaKValue; }
            set
            { sigmaKValue = value; }
        }

        public double sigma_a
        {
            get
            { return sigmaAValue; }
            set
            { sigmaAValue = value; }
        }

        public double sigma_b
        {
            get
            { return sigmaBValue; }
            set
            { sigmaBValue = value; }
        }

        public double sigma_d
        {
            get
            { return sigmaDValue; }
            set
            { sigmaDValue = value; }
        }

        public double sigma_plateau
        {
            get
            { return sigmaPlateauValue; }
            set
            { sigmaPlateauValue = value; }
        }

        public double sigma_kFast
        {
            get
            { return sigmaKFastValue; }
            set
            { sigmaKFastValue = value; }
        }

        public double sigma_kSlow
        {
            get
            { return sigmaKSlowValue; }
            set
            { sigmaKSlowValue = value; }
        }

        public double sigma_percentage
        {
            get
            { return sigmaPercentageValue; }
            set
            { sigmaPercentageValue = value; }
        }

        /// <summary>
        /// Copies only plateau, kFast, kSlow, y0 and percentage from the given candidate, so a, b,
        /// k, d, c and quality start at 0; all nine sigma fields take the new sigma instead of the
        /// candidate's.
        /// </summary>
        public SolutionCandidate(SolutionCandidate candidate, double sigma)
        {
            plateau = candidate.plateau;
            kFast = candidate.kFast;
            kSlow = candidate.kSlow;
            y0 = candidate.y0;
            percentage = candidate.percentage;
            sigma_plateau = sigma;
            sigma_kFast = sigma;
            sigma_kSlow = sigma;
            sigma_percentage = sigma;
            sigma_c = sigma;
            sigma_k = sigma;
            sigma_a = sigma;
            sigma_b = sigma;
            sigma_d = sigma;

        }
        /// <summary>
        /// Sets every sigma to the same value and leaves all curve parameters and quality at 0.
        /// </summary>
        public SolutionCandidate(double sigma)
        {
            sigma_plateau = sigma;
            sigma_kFast = sigma;
            sigma_kSlow = sigma;
            sigma_percentage = sigma;
            sigma_c = sigma;
            sigma_k = sigma;
            sigma_a = sigma;
            sigma_b = sigma;
            sigma_d = sigma;
        }
        public SolutionCandidate() { }
        public int CompareTo(object obj)
        {
            // The cast throws if obj is not a SolutionCandidate, and a null obj fails on reading
            // its quality.
            SolutionCandidate candidate = (SolutionCandidate)obj;
            if (quality > candidate.quality) return 1;
            else if (quality < candidate.quality) return -1;
            else return 0;
        }

        /// <summary>
        /// Sum of squared residuals between getExponentialValue(x), the model whose parameters the
        /// mutation changes, and each point's first Y value; an empty list gives 0.
        /// </summary>
        public void evaluate(List<DataPoint> originalDataPoints)
        {
            // Each point adds (model - observed)^2, so points far from the curve weigh
            // quadratically more.
            double distance = 0;
            for (int i = 0; i < originalDataPoints.Count; i++)
            {
                double y = originalDataPoints[i].YValues[0];
                double x = originalDataPoints[i].XValue;
                double newY = getExponentialValue(x);
                distance += Math.Pow(newY - y, 2);
            }
            quality = distance;
        }

        public double getReziprocValue(double totalNumberOfSequences)
        {
            // Example with y0=1, a=2, b=4, k=0.1, d=0 and x=8 gives 1 + 2*(1-0.5) + 0.8 = 2.8; x=0
            // makes b/x infinite in double arithmetic instead of throwing.
            return y0 + (a) * (1 - (b / totalNumberOfSequences)) + (k * totalNumberOfSequences + d);
        }

        public double getExponentialValue(double totalNumberOfSequences)
        {
            // Example with y0=1, a=2, b=0.5, k=0.1, d=0 and x=2 gives 1 + 2*(1-e^-1) + 0.2 ≈
            // 2.464; for positive b the middle term rises toward a as x grows.
            return y0 + (a) * (1 - Math.Exp(-b * totalNumberOfSequences)) + k * totalNumberOfSequences + d;
        }

        public double getSqrtValue(double totalNumberOfSequences)
        {
            // Example with y0=1, c=3, k=0.1, d=0 and x=4 gives 1 + 6 + 0.4 = 7.4; a negative x
            // makes Math.Sqrt return NaN.
            return (y0 + c * Math.Sqrt(totalNumberOfSequences) + k * totalNumberOfSequences + d);
        }

        public double getValue(double time)
        {
            // Example with plateau=10, y0=2 and percentage=0.75 gives fastPart=6 and slowPart=2,
            // so the curve starts at 2 and, for positive rates, tends to 2+6+2 = 10.
            double fastPart = (plateau - y0) * percentage;            //weight between the dominant fast depletion part and the slower one
            double slowPart = (plateau - y0) * (1 - percentage);

            return (y0 + (fastPart) * (1 - Math.Exp(-kFast * time)) + (slowPart) * (1 - Math.Exp(-kSlow * time)));
        }
    }
}
