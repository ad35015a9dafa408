/*
 * Keeps its own SequenceBasics and adds the perTotalSeq, perUniqueSeq and perCloneSeq counts of
 * each SequenceBasics passed to it into that instance.
 */
using Analyzer.Sequence_Detail_Analyzer;

namespace Analyzer
{
    public class MergeIMGTInfo
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the constructor's merge adds
        /// into this new instance.
        /// </summary>
        private SequenceBasics basics = new SequenceBasics();

        public MergeIMGTInfo(SequenceBasics basics)
        {
            mergeElements(basics);
        }


        public void mergeElements(SequenceBasics basics)
        {

            this.basics.perTotalSeq += basics.perTotalSeq;
            this.basics.perUniqueSeq += basics.perUniqueSeq;
            this.basics.perCloneSeq += basics.perCloneSeq;

        }


    }
}
