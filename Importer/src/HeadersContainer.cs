/*
 * Holds thirteen header labels as settable strings, each given a fixed default text by the
 * constructor. Any label can be replaced afterwards through its property, and the object keeps
 * whatever was last assigned.
 */
namespace Importer
{
    public class HeadersContainer
    {
        private string _sequenceNumber;
        private string _sequenceID;
        private string _functionality;
        private string _vGene;
        private string _jGene;
        private string _dGene;
        private string _cDR3ImgtLength;
        private string _comment;
        private string _sequence;
        private string _vGeneGapped;
        private string _cDR3;
        private string _cDR1;
        private string _cDR2;

        /// <summary>
        /// Assigns the defaults through the properties rather than the fields, so no label is null
        /// right after construction.
        /// </summary>
        public HeadersContainer()
        {
            this.SequenceNumber = "Sequence number";
            this.SequenceID = "Sequence ID";
            this.Functionality = "Functionality";
            this.VGene = "V-GENE and allele";
            this.JGene = "J-GENE and allele";
            this.DGene = "D-GENE and allele";
            this.CDR3ImgtLength = "CDR3-IMGT length";
            // The Comment property defaults to the functionality comment label, not a generic
            // comment label.
            this.Comment = "Functionality comment";
            this.Sequence = "Sequence";
            // VGeneGapped gets the same default text as VGene, so the two read equal until one is
            // reassigned.
            this.VGeneGapped = "V-GENE and allele";
            this.CDR1 = "CDR1-IMGT";
            this.CDR2 = "CDR2-IMGT";
            this.CDR3 = "CDR3-IMGT";
        }

        /// <summary>
        /// Each property passes straight through to its backing field with no checks, so null or
        /// empty values are stored as given.
        /// </summary>
        public string SequenceNumber { get => _sequenceNumber; set => _sequenceNumber = value; }
        public string SequenceID { get => _sequenceID; set => _sequenceID = value; }
        public string Functionality { get => _functionality; set => _functionality = value; }
        public string VGene { get => _vGene; set => _vGene = value; }
        public string JGene { get => _jGene; set => _jGene = value; }
        public string DGene { get => _dGene; set => _dGene = value; }
        public string CDR3ImgtLength { get => _cDR3ImgtLength; set => _cDR3ImgtLength = value; }
        public string Comment { get => _comment; set => _comment = value; }
        public string Sequence { get => _sequence; set => _sequence = value; }
        public string VGeneGapped { get => _vGeneGapped; set => _vGeneGapped = value; }
        public string CDR3 { get => _cDR3; set => _cDR3 = value; }
        public string CDR2 { get => _cDR2; set => _cDR2 = value; }
        public string CDR1 { get => _cDR1; set => _cDR1 = value; }
    }
}
