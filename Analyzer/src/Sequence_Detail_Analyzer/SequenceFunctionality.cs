/*
 * Groups sequence detail entries into four outcome lists (productive, non-productive, unknown and
 * no-result), each exposed through a property.
 */
using System.Collections.Generic;

namespace Analyzer.Sequence_Detail_Analyzer
{
    public class SequenceFunctionality
    {
        /// <summary>
        /// The field initializers set null, but the constructor replaces each one with an empty
        /// list before any caller sees the object.
        /// </summary>
        List<SeqFunctionDetail> productiveItems = null;
        List<SeqFunctionDetail> nonProductiveItems = null;
        List<SeqFunctionDetail> unknownItems = null;
        List<SeqFunctionDetail> noResultItems = null;

        public List<SeqFunctionDetail> productiveList
        {
            get { return productiveItems; }
            set { productiveItems = value; }
        }
        public List<SeqFunctionDetail> nonProductiveList
        {
            get { return nonProductiveItems; }
            set { nonProductiveItems = value; }
        }
        public List<SeqFunctionDetail> unknownList
        {
            get { return unknownItems; }
            set { unknownItems = value; }
        }
        public List<SeqFunctionDetail> noResultList
        {
            get { return noResultItems; }
            set { noResultItems = value; }
        }
        /// <summary>
        /// Because all four lists are filled here, a new object never starts with a null list; the
        /// setters can still take null or a shared list afterwards.
        /// </summary>
        public SequenceFunctionality()
        {
            productiveList = new List<SeqFunctionDetail>();
            nonProductiveList = new List<SeqFunctionDetail>();
            unknownList = new List<SeqFunctionDetail>();
            noResultList = new List<SeqFunctionDetail>();

        }
    }
}
