using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;

namespace Analyzer.Sequence_Detail_Analyzer
{
    /// <summary>
    /// Fits curve parameters with a (mu + lambda) evolution strategy: parents compete with their
    /// mutants, so the best quality never gets worse between iterations.
    /// </summary>
    public class EvolutionStrategy
    {
        public double sigma = 0.5;
        public int mu = 20;
        public System.Random randomGenerator = new System.Random();
        public int maxIterations = 50;
        public int maxWithoutImprovement = 10;
        public int lambda = 100;

        public List<DataPoint> points;
        public double t0Max = 0;
        private List<string> progList;

        public List<string> progressList
        {
            get { return progList; }
            set { progList = value; }
        }

        /// <summary>
        /// An empty list leaves t0Max at 0, but doOptimization still indexes points and throws on
        /// it.
        /// </summary>
        public EvolutionStrategy(List<DataPoint> points)
        {
            this.points = points;
            //if the list if smaller/bigger def won't work

            if (points.Count != 0)
            {
                // Takes the last point's X as the maximum, so points are assumed sorted by X
                // ascending.
                t0Max = points[points.Count - 1].XValue;
            }
        }

        public SolutionCandidate doOptimization()
        {
            // These overwrite the field values on every call, so setting the fields beforehand has
            // no effect.
            maxIterations = 200;
            mu = 20;
            lambda = 100;
            maxWithoutImprovement = 60;
            //this list will allow us to track the progress and plot it later
            List<double> qualiBestProgress = new List<double>();
            progressList = new List<string>();
            //variables to save the overall best solution
            SolutionCandidate overallBestParameters = new SolutionCandidate();
            //initialize (random) parent population
            List<SolutionCandidate> parents = new List<SolutionCandidate>();
            //create a "first rough guess" solution candidate that will be fed to mutateWithAdaption()
            SolutionCandidate firstSolutionGuess = new SolutionCandidate(sigma);
            //the maximum value of the list gives a good value for the plateau
            firstSolutionGuess.plateau = points[points.Count - 1].YValues[0];
            //rough estimates, or otherwise complete randoms

            firstSolutionGuess.k = 0.05;
            // Fixed starting guesses; mutation then searches around them.
            firstSolutionGuess.d = 100;
            firstSolutionGuess.c = 21.5;

            firstSolutionGuess.a = 5000;
            firstSolutionGuess.b = 0.0001;
            firstSolutionGuess.kSlow = 0.3;
            firstSolutionGuess.kFast = 1;

            // Seeds y0 from the first point's Y value.
            firstSolutionGuess.y0 = points[0].YValues[0];

            firstSolutionGuess.evaluate(points);
            firstSolutionGuess.percentage = 0.4;
            //initialize the parent list
            parents.Add(firstSolutionGuess);
            //percentage update step inside loop
            double percentageInc = 100.0 / maxIterations;
            // Accumulated each iteration but never read here; after 200 iterations it reaches
            // about 100.
            double percentageUpdate = 0.0;
            //initialize our parent population and sort it according to quality (lowest error first)
            generateParentGeneration(mu, sigma, randomGenerator, parents, firstSolutionGuess);
            //do as many iterations as specified or until the algorithm has reached convergence

            for (int iterationsWithoutImprovement = 0, iteration = 0; iteration < maxIterations && iterationsWithoutImprovement < maxWithoutImprovement; iteration++)
            {
                // Holds the mu parents plus lambda mutants, so 20 + 100 = 120 entries before
                // selection.
                List<SolutionCandidate> candidates = new List<SolutionCandidate>();
                //first add the parents (the actual "plus" strategy), this way we ensure that we won't get diverging results
                candidates.AddRange(parents);
                int successfulMutants = 0;
                // Next's upper bound is exclusive, so with mu = 20 the index is 0..19.
                int parentIndex = randomGenerator.Next(0, parents.Count);

                for (int i = 0; i < lambda; i++)
                {
                    //create a mutant solution candidate
                    SolutionCandidate mutant = mutateWithAdaption(parents[parentIndex], sigma, randomGenerator);
                    candidates.Add(mutant);

                    // Quality is an error, lower is better, so this counts mutants that came out
                    // better than their parent.
                    if (mutant.quality < parents[parentIndex].quality)
                        successfulMutants++;
                }

                // Relies on SolutionCandidate's ordering putting the lowest error first.
                candidates.Sort();

                List<SolutionCandidate> currentParentPopulation = new List<SolutionCandidate>();

                //select mu best candidates as parents for next iteration
                for (int i = 0; i < mu; i++)
                    currentParentPopulation.Add(candidates[i]);

                // Compared with the mutated parent rather than the previous best, so the
                // no-improvement counter can reset even when the best is unchanged.
                if (currentParentPopulation[0].quality < parents[parentIndex].quality)
                {
                    //is an improvement
                    iterationsWithoutImprovement = 0;
                }
                else
                {
                    iterationsWithoutImprovement++;
                }

                // One-fifth rule: with lambda = 100, fewer than 20 successful mutants shrink the
                // step size, more grow it.
                if (successfulMutants < lambda / 5.0)
                {
                    // 0.9 and 1.1111111111111112 (1/0.9) are reciprocal, so one shrink and one
                    // grow leave sigma unchanged.
                    sigma = 0.9 * sigma;
                }
                else
                {
                    sigma = 1.1111111111111112 * sigma;
                }

                // Values below 0.0001 are set to 0.00001, ten times lower than the threshold, not
                // raised to it.
                if (sigma < 0.0001) sigma = 0.00001;

                parents = currentParentPopulation;
                // parents[0] is the best because candidates was sorted before selection.
                overallBestParameters = parents[0];
                qualiBestProgress.Add(overallBestParameters.quality);
                percentageUpdate += percentageInc;
            }
            return overallBestParameters;
        }


        /// <summary>
        /// Each call writes new step sizes into the candidate passed in.
        /// </summary>
        private void mutateSigma(SolutionCandidate candidate, double sigma, System.Random random)
        {
            candidate.sigma_kFast = mutateParameter(candidate.sigma_kFast, sigma, random);
            candidate.sigma_kSlow = mutateParameter(candidate.sigma_kSlow, sigma, random);
            candidate.sigma_plateau = mutateParameter(candidate.sigma_plateau, sigma, random);
            candidate.sigma_percentage = mutateParameter(candidate.sigma_percentage, sigma, random);


        }

        private void mutateExponentialSigma(SolutionCandidate candidate, double sigma, System.Random random)
        {
            candidate.sigma_c = mutateParameter(candidate.sigma_c, sigma, random);
            candidate.sigma_k = mutateParameter(candidate.sigma_k, sigma, random);
            candidate.sigma_d = mutateParameter(candidate.sigma_d, sigma, random);

        }

        private void mutateReziprocSigma(SolutionCandidate candidate, double sigma, System.Random random)
        {
            candidate.sigma_a = mutateParameter(candidate.sigma_a, sigma, random);
            candidate.sigma_b = mutateParameter(candidate.sigma_b, sigma, random);
            candidate.sigma_k = mutateParameter(candidate.sigma_k, sigma, random);
            candidate.sigma_plateau = mutateParameter(candidate.sigma_plateau, sigma, random);
            candidate.sigma_percentage = mutateParameter(candidate.sigma_percentage, sigma, random);

        }




        /// <summary>
        /// Picks additive or multiplicative noise with equal chance; a multiplicative step keeps
        /// zero at zero and keeps the sign unless sigma times the noise drops below -1.
        /// </summary>
        private double mutateParameter(double param, double sigma, System.Random random)
        {
            if (random.NextDouble() < 0.5)
            {//normal mutation regarding sigmas
                return param + standardGaussianRandomNumber(random) * sigma;
            }
            else
            {
                return param * (1.0 + standardGaussianRandomNumber(random) * sigma);
            }
        }

        public static double standardGaussianRandomNumber(System.Random random)
        {
            //we will use the polar form of the Box-Muller transformation.
            double radius, x1, x2;

            // Rejection sampling: points outside the unit circle are thrown away. A radius of
            // exactly 0 would make Log return negative infinity.
            do
            {
                x1 = 2 * random.NextDouble() - 1;
                x2 = 2 * random.NextDouble() - 1;
                radius = x1 * x1 + x2 * x2;
            }
            while (radius >= 1);

            // and spit them back out
            radius = Math.Sqrt(-2 * Math.Log(radius) / radius);
            // The variable called radius now holds the scaling factor, not the squared radius.
            double firstResult = x1 * radius;
            double secondResult = x2 * radius;
            //because the algortihm generates two normally, randomly distributed numbers at once
            //take a random one to prevent one-sided histograms.
            if (random.NextDouble() > 0.5)
                return firstResult;
            else
                return secondResult;
        }


        private void generateParentGeneration(int mu, double sigma, System.Random random, List<SolutionCandidate> parents, SolutionCandidate firstSolution)
        {

            // Adds mu - 1 mutants, so together with the first guess the population holds exactly
            // mu candidates.
            for (int matingPair = 0; matingPair < mu - 1; matingPair++)
            {//creating a new solution_candidate that is a mutant of an existing first_old 
                //(first_old was given as the first solution candidate by default
                SolutionCandidate newMutatedCandidate = mutateWithAdaption(firstSolution, sigma, random);
                newMutatedCandidate.evaluate(points);
                parents.Add(newMutatedCandidate);
            }
            //decide what to keep and what to ditch
            parents.Sort();

        }

        /// <summary>
        /// Only c, k and d get new step sizes; all other sigmas keep the value passed to the
        /// constructor. c, y0, kSlow and kFast are inherited from the parent unchanged.
        /// </summary>
        private SolutionCandidate mutateWithAdaption(SolutionCandidate parent, double sigma, System.Random random)
        {
            //create a new solution_candidate
            SolutionCandidate mutant = new SolutionCandidate(parent, sigma);
            mutant.c = parent.c;
            mutateExponentialSigma(mutant, sigma, random);
            //the current solution_candidate will be modified with:
            //parent.sigma_A variance via Gaussian distributed randomness

            double mutatedK = mutateParameter(parent.k, parent.sigma_k, random);

            // Redraws until the value is non-negative; a parent value below zero can keep this
            // looping for a long time.
            while (mutatedK < 0)
            {
                mutatedK = mutateParameter(parent.k, parent.sigma_k, random);
            }

            mutant.k = mutatedK;

            double mutatedA = mutateParameter(parent.a, parent.sigma_a, random);

            while (mutatedA < 0)
            {
                mutatedA = mutateParameter(parent.a, parent.sigma_a, random);
            }
            mutant.a = mutatedA;

            double mutatedValue = mutateParameter(parent.d, parent.sigma_d, random);

            while (mutatedValue < 0)
            {
                mutatedValue = mutateParameter(parent.d, parent.sigma_d, random);
            }
            mutant.d = mutatedValue;
            // mutatedValue is reused here for b.
            mutatedValue = mutateParameter(parent.b, parent.sigma_b, random);

            while (mutatedValue < 0)
            {
                mutatedValue = mutateParameter(parent.b, parent.sigma_b, random);
            }
            mutant.b = mutatedValue;
            // plateau and percentage are not clamped and may turn negative.
            mutant.plateau = mutateParameter(parent.plateau, parent.sigma_plateau, random);
            mutant.percentage = mutateParameter(parent.percentage, parent.sigma_percentage, random);

            //evaluate the new solution_candidate in terms of ranking
            mutant.evaluate(points);
            return mutant;
        }
    }

}
