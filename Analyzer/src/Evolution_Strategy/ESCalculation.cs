/*
 * Fits the parameters of a Solution to a Problem's data with an evolution strategy and returns the
 * final population sorted best first. performEvolutionStrategy seeds mu randomly mutated
 * solutions. In each generation it clones random parents into lambda mutated and evaluated
 * children, keeps the mu candidates with the lowest quality values, and rescales sigma from the
 * share of children that beat their parent. The random generator and sigma are instance state, so
 * a second call starts from the sigma the first call left behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Forms_Transplant.GUI_Forms;

namespace Analyzer.Evolution_Strategy {
    public class ESCalculation {

        private Logger logger;
        private Problem problem { get; set; }

        private string filename { get; set; }

        // There are different variants of the evolution strategy(ies).
        // The most basic ones are: ES(1+1), ES(mu[+,,]lambda)
        private const int mu = 20;
        private const int lambda = 100;
        private const int generations = 300;
        /// <summary>
        /// With plus set, parents compete with their children, so each generation selects from mu +
        /// lambda = 120 candidates and the best solution found so far is never dropped.
        /// </summary>
        private const bool plus = true;

        private double sigma = 0.5;


        private Random random = new Random();

        public ESCalculation(Problem problem, string filename) {
            this.problem = problem;
            this.filename = filename;
        }

        public List<Solution> performEvolutionStrategy() {

            var solutions = new List<Solution>();

            // Generate some random solutions as initial population
            for (int i = 0; i < mu; i++) {
                var solution = new Solution();
                // Each starting solution is the fixed default parameter set, perturbed once with
                // sigma at its initial 0.5.
                solution.Mutate(random, sigma);
                solution.Evaluate(problem);
                solutions.Add(solution);
            }

            solutions.Sort();

            // Loop generations
            for (int g = 0; g < generations; g++) {
                var childs = new List<Solution>();

                if(plus)
                    childs.AddRange(solutions);


                double improvements = 0;

                // Generate childs and evaluate them
                for (int i = 0; i < lambda; i++) {
                    // Parents are drawn uniformly with replacement, so one parent can produce
                    // several children or none.
                    var parent = solutions[random.Next(solutions.Count())];

                    var child = parent.Clone();
                    child.Mutate(random, sigma);
                    child.Evaluate(problem);

                    childs.Add(child);

                    if (child.quality < parent.quality)
                        improvements++;
                }

                childs.Sort();

                // Select best onse for next generation
                solutions = new List<Solution>();
                for (int i = 0; i < mu; i++) {
                    solutions.Add(childs[i]);
                }

                // Change "step size" for next generation
                improvements /= lambda;
                if (improvements < 0.2)
                    sigma *= 0.9;
                if (improvements > 0.2)
                    sigma /= 0.9;

            }

            solutions.Sort();
            
            // The folder name is the file name up to its first dot, so "data.v2.txt" gives "data".
            // The folder is created under "diversity" in the Utilities path, and an existing
            // folder is left as it is.
            string cleanFileNameForFolder = filename.Split('.')[0];

            string newFolderName = System.IO.Path.Combine(new Utilities().path, "diversity", cleanFileNameForFolder);
            if (!System.IO.Directory.Exists(newFolderName))
            {
                System.IO.Directory.CreateDirectory(newFolderName);
            }

            return solutions;
        }
    }
}
