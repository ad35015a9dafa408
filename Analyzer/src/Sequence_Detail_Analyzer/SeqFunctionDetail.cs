/*
 * Plain data holder for one sequence record: an integer identifier plus sequence, comment,
 * sequence identifier and CDR3 strings, each a property over its own private field.
 */
namespace Analyzer.Sequence_Detail_Analyzer
{
    public class SeqFunctionDetail
    {
        private int id;
        private string sequ;
        private string comm;
        private string seqId;
        private string cDR3;

        /// <summary>
        /// Setters do no checks, so identifier stays 0 and the strings stay null until they are
        /// assigned.
        /// </summary>
        public int identifier
        {
            get { return id; }
            set { id = value; }
        }

        public string sequence
        {
            get { return sequ; }
            set { sequ = value; }
        }

        public string comment
        {
            get { return comm; }
            set { comm = value; }
        }

        public string sequenceIdentifier
        {
            get { return seqId; }
            set { seqId = value; }
        }

        public string CDR3
        {
            get { return cDR3; }
            set { cDR3 = value; }
        }
    }
}
