namespace Forms_Transplant.GUI_Forms
{
    /// <summary>
    /// The comparison's parameters as the comparer's property grid shows them; each selector's
    /// name is the value the comparison reads.
    /// </summary>
    public class ComparerParameters
    {
        public enum GeneCombination { VJ, VD, JD, VDJ, CDR3 }
        public enum Functionality { all, productive, nonproductive, unknown }
        /// <summary>
        /// The receptors whose gene list names GenCombinationGenerator reads: it takes each name
        /// after its 'B' or 'H', as in TRBV20-1 or IGHV1-2.
        /// </summary>
        public enum Receptor { TRB, IGH }

        public GeneCombination GeneSelector { get; set; } = GeneCombination.CDR3;
        public Functionality FunctionalitySelector { get; set; } = Functionality.all;
        public Receptor ReceptorSelector { get; set; } = Receptor.TRB;
        public int TopCloneThreshold { get; set; }
        public bool AllelLevel { get; set; }
        public bool Tableview { get; set; }
    }
}
