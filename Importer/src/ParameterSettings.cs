using System;

namespace Importer
{
    /// <summary>
    /// User choices for an analysis run. It only stores values and does no validation.
    /// </summary>
    public class ParameterSettings
    {
        public ParameterSettings() { }
        /// <summary>
        /// Constructor that customizes every setting
        /// </summary>
        /// <param name="threshold">User-customized threshold amount</param>
        /// <param name="genetyp">Receptor type indicated by 2 letters</param>
        /// <param name="allel">Family collapse level</param>
        /// <param name="gapped">Gapped is Fine-Grained, otherwise Coarse-Grained</param>
        /// <param name="aa">AA or Nt-Level Analysis</param>
        public ParameterSettings(Int32 threshold, String genetyp, Boolean allel, Boolean gapped, Boolean aa)
        {
            AllelTyp = allel;
            GeneTyp = genetyp;
            Threshold = threshold;
            GappedSequences = gapped;
            AALevel = aa;
        }
        #region Fields
        private int _Threshold;
        private String _GeneTyp;
        private Boolean _AllelTyp;
        private Boolean _GappedSequences;
        private Boolean _AALevel;

        /// <summary>
        /// A 2 letter sequence representing the receptor type. Case-matters; all files would be uppercase so best to auto capitalize
        /// </summary>
        public String GeneTyp
        {
            get { return _GeneTyp; }
            set { _GeneTyp = value; }
        }

        /// <summary>
        /// The user's threshold filter. If any of the data reads is below this threshold, don't display any of the data for that row.
        /// </summary>
        public Int32 Threshold
        {
            get { return _Threshold; }
            set { _Threshold = value; }
        }

        /// <summary>
        /// Option for the user to either collapse gene families together or keep them separate. Family collapsing will also sum up the total reads.
        /// </summary>
        public Boolean AllelTyp
        {
            get { return _AllelTyp; }
            set { _AllelTyp = value; }
        }
        /// <summary>
        /// Choose between aa (amino acid) and nt (nucleotide) analysis.
        /// </summary>
        public Boolean AALevel
        {
            get { return _AALevel; }
            set { _AALevel = value; }
        }
        /// <summary>
        /// Choose between gapped and ungapped analysis; we choose only one based on the dataset being fine-grained or coarse-grained.
        /// </summary>
        public Boolean GappedSequences
        {
            get { return _GappedSequences; }
            set { _GappedSequences = value; }
        }
        #endregion
    }
}
