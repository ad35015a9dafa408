/*
 * Wraps GenAllelInfo so that gene or allele combination counts are computed as soon as an object
 * is built, either from a loader's sequence data or from sequence data passed in directly.
 */
namespace Analyzer.Sequence_Detail_Analyzer
{
    /*
         * This class includes basic Sequence analysis methods to calculate 
         * different VDJ combinations
         */

    public class VDJBasics
    {
        /// <summary>
        /// Holds the counts, identities and sequence total that GenAllelInfo stores in its
        /// constructor.
        /// </summary>
        public GenAllelInfo genAllelInfo;

        /// <summary>
        /// Always passes fragmented as true; the overload with a bool lets the caller choose.
        /// </summary>
        public VDJBasics(Importer.LoadIMGTFiles loader, string functionality, string gene, string combination)
        {
            genAllelInfo = new GenAllelInfo(loader.mySequenceData, functionality, gene, combination, true);

        }

        public VDJBasics(Importer.MySequenceData sequences, string functionality, string gene, string combination)
        {
            genAllelInfo = new GenAllelInfo(sequences, functionality, gene, combination, true);
        }

        public VDJBasics(Importer.LoadIMGTFiles loader, string functionality, string gene, string combination, bool fragmented)
        {
            genAllelInfo = new GenAllelInfo(loader.mySequenceData, functionality, gene, combination, fragmented);
        }

    }
}
