/*
 * Groups MySequence tables in one list: a merge keeps one table per archive, while single-archive
 * reads add one table.
 */
using System.Collections.Generic;

namespace Importer
{
    public class MySequenceData
    {
        private List<MySequence> _summaryData;
        /// <summary>
        /// Leaves summaryData null until it is assigned.
        /// </summary>
        public MySequenceData() { }
        public MySequenceData(List<MySequence> summaryData)
        {
            this.summaryData = summaryData;
        }

        /// <summary>
        /// Represents MySequenceData's field in column.
        /// </summary>
        public List<MySequence> summaryData
        {
            get { return _summaryData; }
            set { _summaryData = value; }
        }
    }
}
