/*
 * Holds the summary results of a sequence analysis as a serializable record: sequence counts by
 * outcome, clonotype counts, ratios, diversity values, percentages, clone groupings, gene and
 * allele name lists and per-category count arrays. Every member is a private field behind a public
 * property that reads or writes it directly. The class therefore computes nothing and keeps no
 * rule between values, so whatever fills it must set related counts, ratios and percentages
 * together. Scalars start at zero and every collection starts null, so readers have to cope with
 * unset lists and arrays. The using static directive lets members and nested types of
 * SequenceAnalyzer be named here without qualification.
 */
using System;
using System.Collections.Generic;
using static Analyzer.Sequence_Detail_Analyzer.SequenceAnalyzer;

namespace Analyzer.Sequence_Detail_Analyzer
{
    /// <summary>
    /// Runtime serialization stores the private fields rather than the properties, so renaming or
    /// retyping a field changes the serialized shape even when the public property stays the same.
    /// </summary>
    [Serializable]
    public class SequenceBasics
    {
        /// <summary>
        /// Plain flag with no logic attached in this class; it is exposed as tabPageLeft and stays
        /// false until someone sets it.
        /// </summary>
        private bool tabPageLeftClick = false;
        /// <summary>
        /// Sequence counts split by outcome; nothing checks that the category counts add up to
        /// totalSeq, and negative values are accepted.
        /// </summary>
        private int totalSeq = 0;
        private int prodSeq = 0;
        private int nonProdSeq = 0;
        private int noResultSeq = 0;
        private int unknownSeq = 0;
        /// <summary>
        /// The public names say functional and unfunctional while the fields say productive and
        /// nonProductive; for example, clonotypesFunctional reads and writes productiveSeqClons.
        /// </summary>
        private int productiveSeqClons = 0;
        private int nonProductiveSeqClons = 0;
        private int unknownSeqClons = 0;
        /// <summary>
        /// The All variants are separate fields with their own properties, and nothing here links
        /// them to the non-All counts, so each must be set on its own.
        /// </summary>
        private int productiveSeqClonsAll = 0;
        private int nonProductiveSeqClonsAll = 0;
        private int unknownSeqClonsAll = 0;
        /// <summary>
        /// Ratios are stored as given; no division happens here, so an infinite or NaN value from
        /// the caller passes through unchanged.
        /// </summary>
        private double ratioFunctionalSeq = 0;
        private double ratioUnFunctionalSeq = 0;
        private double ratioUnknownSeq = 0;

        /// <summary>
        /// Diversity value per functional category, stored without any range check.
        /// </summary>
        private double sequenceDiversityFunc = 0;
        private double sequenceDiversityUnFunc = 0;
        private double sequenceDiversityUnknown = 0;

        /// <summary>
        /// Counterparts of the diversity fields above, exposed under the All properties and not
        /// linked to them.
        /// </summary>
        private double sequenceDiversityFuncAll = 0;
        private double sequenceDiversityUnFuncAll = 0;
        private double sequenceDiversityUnknownAll = 0;

        /// <summary>
        /// These start at 0 and are never bounded, so whether they hold a value from 0 to 100 or a
        /// fraction depends entirely on the caller.
        /// </summary>
        private double percentTotalSeq = 0;//Percentage
        private double percentProdSeq = 0;
        private double percentNonProdSeq = 0;
        private double percentNoResultSeq = 0;
        private double percentUnknownSeq = 0;
        private double percentUniqueSeq = 0;
        private double percentCloneSeq = 0;
        private double percentRatioFunctional = 0;

        /// <summary>
        /// Null until assigned; the setter keeps the caller's list reference, so later changes to
        /// that list show through functionalityCollection.
        /// </summary>
        private List<SequenceFunctionality> seqFunctionalityCollection = null;

        /// <summary>
        /// Clone groupings as lists of string-keyed dictionaries; each property hands back the same
        /// list instance it was given, so edits through one holder affect every other holder of
        /// that reference.
        /// </summary>
        private List<Dictionary<string, CloneList>> allClonesList = null;
        private List<Dictionary<string, CloneList>> cdr1ClonesList = null;
        private List<Dictionary<string, CloneList>> cdr2ClonesList = null;
        private List<Dictionary<string, CloneList>> nucleotideClonesList = null;
        private List<Dictionary<string, CloneList>> vjClonesList = null;
        private List<Dictionary<string, CloneList>> functionalClones = null;
        private List<Dictionary<string, CloneList>> nonFunctionalClones = null;
        private List<Dictionary<string, CloneList>> unknownClones = null;
        /// <summary>
        /// The All clone groupings match the three above in type only, and nothing here fills one
        /// from the other.
        /// </summary>
        private List<Dictionary<string, CloneList>> functionalClonesAll = null;
        private List<Dictionary<string, CloneList>> nonFunctionalClonesAll = null;
        private List<Dictionary<string, CloneList>> unknownClonesAll = null;

        /// <summary>
        /// Gene and allele name lists; iterating one before it is assigned throws a
        /// NullReferenceException.
        /// </summary>
        private List<string> vGenes = null;
        private List<string> jGenes = null;
        private List<string> dGenes = null;
        private List<string> vAlleles = null;
        private List<string> jAlleles = null;
        private List<string> dAlleles = null;

        /// <summary>
        /// Count arrays per functional category for genes and alleles; this class does not tie
        /// their lengths to any of the name lists, so any alignment between an array and a list is
        /// up to the code that fills both.
        /// </summary>
        private int[] productiveGenValues = null;
        private int[] unProductiveGenValues = null;
        private int[] unknownGenValues = null;
        private int[] productiveAllelValues = null;
        private int[] unProductiveAllelValues = null;
        private int[] unknownAllelValues = null;

        /// <summary>
        /// Like every property below, this passes straight through to its backing field with no
        /// validation or change notification.
        /// </summary>
        public int totalSequences
        {
            get { return totalSeq; }
            set { totalSeq = value; }

        }

        public int productiveSequences
        {
            get { return prodSeq; }
            set { prodSeq = value; }

        }
        public int nonproductiveSequences
        {
            get { return nonProdSeq; }
            set { nonProdSeq = value; }

        }

        public int noResultSequences
        {
            get { return noResultSeq; }
            set { noResultSeq = value; }

        }
        public int unknownSequences
        {
            get { return unknownSeq; }
            set { unknownSeq = value; }

        }
        /// <summary>
        /// Both getter and setter use productiveSeqClons, the productive count under a functional
        /// name.
        /// </summary>
        public int clonotypesFunctional
        {
            get { return productiveSeqClons; }
            set { productiveSeqClons = value; }

        }
        public int clonotypesUnFunctional
        {
            get { return nonProductiveSeqClons; }
            set { nonProductiveSeqClons = value; }

        }
        public int clonotypesUnknown
        {
            get { return unknownSeqClons; }
            set { unknownSeqClons = value; }

        }
        /// <summary>
        /// Reads and writes productiveSeqClonsAll, which is kept apart from the value behind
        /// clonotypesFunctional.
        /// </summary>
        public int clonotypesFunctionalAll
        {
            get { return productiveSeqClonsAll; }
            set { productiveSeqClonsAll = value; }

        }
        public int clonotypesUnFunctionalAll
        {
            get { return nonProductiveSeqClonsAll; }
            set { nonProductiveSeqClonsAll = value; }

        }
        public int clonotypesUnknownAll
        {
            get { return unknownSeqClonsAll; }
            set { unknownSeqClonsAll = value; }

        }
        /// <summary>
        /// A stored ratio only; it is not recomputed when productiveSequences or totalSequences
        /// change.
        /// </summary>
        public double ratioFunctional
        {
            get { return ratioFunctionalSeq; }
            set { ratioFunctionalSeq = value; }

        }
        public double ratioUnFunctional
        {
            get { return ratioUnFunctionalSeq; }
            set { ratioUnFunctionalSeq = value; }



        }

        public double ratioUnknown
        {
            get { return ratioUnknownSeq; }
            set { ratioUnknownSeq = value; }



        }

        public double diversityFunctional
        {
            get { return sequenceDiversityFunc; }
            set { sequenceDiversityFunc = value; }



        }

        public double diversityUnFunctional
        {
            get { return sequenceDiversityUnFunc; }
            set { sequenceDiversityUnFunc = value; }


        }
        public double diversityUnknown
        {
            get { return sequenceDiversityUnknown; }
            set { sequenceDiversityUnknown = value; }


        }

        public double diversityFunctionalAll
        {
            get { return sequenceDiversityFuncAll; }
            set { sequenceDiversityFuncAll = value; }


        }

        public double diversityUnFunctionalAll
        {
            get { return sequenceDiversityUnFuncAll; }
            set { sequenceDiversityUnFuncAll = value; }


        }
        public double diversityUnknownAll
        {
            get { return sequenceDiversityUnknownAll; }
            set { sequenceDiversityUnknownAll = value; }


        }
        /// <summary>
        /// Percentages, like the ratios, are independent of the counts; setting totalSequences
        /// leaves perTotalSeq untouched.
        /// </summary>
        public double perTotalSeq
        {
            get { return percentTotalSeq; }
            set { percentTotalSeq = value; }


        }
        public double perProdSeq
        {
            get { return percentProdSeq; }
            set { percentProdSeq = value; }


        }
        public double perNonProdSeq
        {
            get { return percentNonProdSeq; }
            set { percentNonProdSeq = value; }


        }
        public double perNoResultSeq
        {
            get { return percentNoResultSeq; }
            set { percentNoResultSeq = value; }


        }
        public double perUnknownSeq
        {
            get { return percentUnknownSeq; }
            set { percentUnknownSeq = value; }


        }
        public double perUniqueSeq
        {
            get { return percentUniqueSeq; }
            set { percentUniqueSeq = value; }


        }
        public double perCloneSeq
        {
            get { return percentCloneSeq; }
            set { percentCloneSeq = value; }


        }
        public double perRatioFunctional
        {
            get { return percentRatioFunctional; }
            set { percentRatioFunctional = value; }


        }
        /// <summary>
        /// Exposes tabPageLeftClick; Boolean is the same type as bool.
        /// </summary>
        public Boolean tabPageLeft
        {
            get { return tabPageLeftClick; }
            set { tabPageLeftClick = value; }


        }
        /// <summary>
        /// Returns the stored list, or null if none was assigned.
        /// </summary>
        public List<SequenceFunctionality> functionalityCollection
        {
            get { return seqFunctionalityCollection; }
            set { seqFunctionalityCollection = value; }


        }
        /// <summary>
        /// Holds the clone grouping list as given; assigning null clears it without error.
        /// </summary>
        public List<Dictionary<string, CloneList>> clonesList
        {
            get { return allClonesList; }
            set { allClonesList = value; }


        }
        public List<Dictionary<string, CloneList>> CDR1clonesList
        {
            get { return cdr1ClonesList; }
            set { cdr1ClonesList = value; }


        }
        public List<Dictionary<string, CloneList>> CDR2clonesList
        {
            get { return cdr2ClonesList; }
            set { cdr2ClonesList = value; }


        }
        public List<Dictionary<string, CloneList>> ntClonesList
        {
            get { return nucleotideClonesList; }
            set { nucleotideClonesList = value; }


        }
        public List<Dictionary<string, CloneList>> VJclonesList
        {
            get { return vjClonesList; }
            set { vjClonesList = value; }


        }
        /// <summary>
        /// Maps to functionalClones; the non-functional and unknown properties below follow the
        /// same pattern with their own fields.
        /// </summary>
        public List<Dictionary<string, CloneList>> functionalClonList
        {
            get { return functionalClones; }
            set { functionalClones = value; }


        }
        public List<Dictionary<string, CloneList>> nonFunctionalClonList
        {
            get { return nonFunctionalClones; }
            set { nonFunctionalClones = value; }


        }
        public List<Dictionary<string, CloneList>> unknownClonList
        {
            get { return unknownClones; }
            set { unknownClones = value; }


        }

        public List<Dictionary<string, CloneList>> functionalClonListAll
        {
            get { return functionalClonesAll; }
            set { functionalClonesAll = value; }


        }
        public List<Dictionary<string, CloneList>> nonFunctionalClonListAll
        {
            get { return nonFunctionalClonesAll; }
            set { nonFunctionalClonesAll = value; }


        }
        public List<Dictionary<string, CloneList>> unknownClonListAll
        {
            get { return unknownClonesAll; }
            set { unknownClonesAll = value; }


        }

        /// <summary>
        /// Returns the stored reference directly, so callers can add or remove names in place.
        /// </summary>
        public List<string> vGenList
        {
            get { return vGenes; }
            set { vGenes = value; }


        }
        public List<string> jGenList
        {
            get { return jGenes; }
            set { jGenes = value; }


        }
        public List<string> dGenList
        {
            get { return dGenes; }
            set { dGenes = value; }


        }
        public List<string> vAllelList
        {
            get { return vAlleles; }
            set { vAlleles = value; }


        }
        public List<string> jAllelList
        {
            get { return jAlleles; }
            set { jAlleles = value; }


        }
        public List<string> dAllelList
        {
            get { return dAlleles; }
            set { dAlleles = value; }


        }

        /// <summary>
        /// Returns the array itself, so writing an element through the property changes the stored
        /// counts.
        /// </summary>
        public int[] valuesProductiveGen
        {
            get { return productiveGenValues; }
            set { productiveGenValues = value; }


        }

        public int[] valuesUnProductiveGen
        {
            get { return unProductiveGenValues; }
            set { unProductiveGenValues = value; }


        }
        public int[] valuesUnknownGen
        {
            get { return unknownGenValues; }
            set { unknownGenValues = value; }


        }
        public int[] valuesProductiveAllel
        {
            get { return productiveAllelValues; }
            set { productiveAllelValues = value; }


        }
        public int[] valuesUnProductiveAllel
        {
            get { return unProductiveAllelValues; }
            set { unProductiveAllelValues = value; }


        }
        /// <summary>
        /// Last of the six count arrays; like the others, it stays null until assigned.
        /// </summary>
        public int[] valuesUnknownAllel
        {
            get { return unknownAllelValues; }
            set { unknownAllelValues = value; }


        }



    }
}
