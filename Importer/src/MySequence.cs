/*
 * Holds one table as a list of rows, each row an array of string fields.
 */
using System;
using System.Collections.Generic;

namespace Importer
{
    public class MySequence
    {
        public MySequence(List<String[]> mySequence)
        {
            this.data = mySequence;
        }

        /// <summary>
        /// Leaves data null, so it must be assigned a list before rows are added.
        /// </summary>
        public MySequence()
        {

        }

        private List<String[]> _data;

        /// <summary>
        /// Represents MySequences' field in a row.
        /// </summary>
        public List<String[]> data
        {
            get { return _data; }
            set { _data = value; }
        }
    }

}
