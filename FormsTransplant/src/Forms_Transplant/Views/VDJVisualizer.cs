/*
 * Holds data for a VDJVisualizer as a flat set of values that callers fill in and read back:
 * histogram labels and counts, heatmap cells with their axis labels, combination tables,
 * coordinates and assorted settings. Every property is a plain get and set over its own private
 * field, with no checks, conversions or links between them, so callers must keep related values
 * consistent. Reference-typed values start as null, numbers as zero and colorOn as false until
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
namespace Forms_Transplant.Views
{
    /// <summary>
    /// The serializable mark lets formatters that honour this attribute store the private fields by
    /// name, so renaming or retyping a field can break reading data saved before the change.
    /// </summary>
    [Serializable()]
    public class VDJVisualizer
    {
        /// <summary>
        /// Nothing here keeps this array the same length as _histogramValues, so a caller that
        /// pairs them by index must ensure it.
        /// </summary>
        string[] _histogramTypes;
        int[] _histogramValues;
        string _histoxLabel;
        string _histoyLabel;
        string _histotitle;
        string[] _mergeData;
        string _filename;
        int _totalNuberSequences;
        string _genAllel;
        int _cutOf;
        string _combination;
        string _functionality;
        string _element;
        bool _colorOn;
        string _comment;

        // For Heatmap
        int[,] _heatmapData;
        /// <summary>
        /// The heatmap grid is rectangular, but its dimensions are never checked against the
        /// lengths of these axis label arrays.
        /// </summary>
        string[] _heatmapXAxis;
        string[] _heatmapYAxis;

        Dictionary<string, int> _maximumCombinations;
        /// <summary>
        /// Each entry is a separate double array, and nothing fixes how many values each one holds.
        /// </summary>
        List<double[]> _coordinatesNew;
        double _maxValue;
        Dictionary<string, int> _combinationsNew;

        // For VDJ Table
        int _tableTotalSequences;
    
        public string[] histogramTypes
        {
            get { return _histogramTypes; }
            set { _histogramTypes = value; }

        }

        public int[] histogramValues
        {
            get { return _histogramValues; }
            set { _histogramValues = value; }
        }

        public string histoxLabel
        {
            get { return _histoxLabel; }
            set { _histoxLabel = value; }
        }

        public string histoyLabel
        {
            get { return _histoyLabel; }
            set { _histoyLabel = value; }
        }

        public string histotitle
        {
            get { return _histotitle; }
            set { _histotitle = value; }
        }

        public string[] mergeData
        {
            get { return _mergeData; }
            set { _mergeData = value; }
        }

        public string filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        public int totalNuberSequences
        {
            get { return _totalNuberSequences; }
            set { _totalNuberSequences = value; }
        }

        public string genAllel
        {
            get { return _genAllel; }
            set { _genAllel = value; }
        }

        public int cutOf
        {
            get { return _cutOf; }
            set { _cutOf = value; }
        }

        public string combination
        {
            get { return _combination; }
            set { _combination = value; }
        }

        public string functionality
        {
            get { return _functionality; }
            set { _functionality = value; }
        }

        public string element
        {
            get { return _element; }
            set { _element = value; }
        }

        public bool colorOn
        {
            get { return _colorOn; }
            set { _colorOn = value; }
        }

        public string comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        /// <summary>
        /// Array and collection properties hand out the stored instance itself, so a caller that
        /// changes a returned array, list or dictionary alters this object's data without going
        /// through a setter.
        /// </summary>
        public int[,] heatmapData
        {
            get { return _heatmapData; }
            set { _heatmapData = value; }
        }
        
        public string[] heatmapXAxis
        {
            get { return _heatmapXAxis; }
            set { _heatmapXAxis = value; }
        }

        public string[] heatmapYAxis
        {
            get { return _heatmapYAxis; }
            set { _heatmapYAxis = value; }
        }

        public Dictionary<string, int> maximumCombinations 
        {
            get { return _maximumCombinations; }
            set { _maximumCombinations = value; }
        }

        public List<double[]> coordinatesNew
        {
            get { return _coordinatesNew; }
            set { _coordinatesNew = value; }
        }

        public double maxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public Dictionary<string, int> combinationsNew
        {
            get { return _combinationsNew; }
            set { _combinationsNew = value; }
        }

        public int tableTotalSequences
        {
            get { return _tableTotalSequences; }
            set { _tableTotalSequences = value; }
        }

    }
}
