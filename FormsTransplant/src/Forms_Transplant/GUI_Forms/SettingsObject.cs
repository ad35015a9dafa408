namespace Forms_Transplant.GUI_Forms
{
    /// <summary>
    /// The parameters of one comparison run.
    /// </summary>
    public class SettingsObject
    {
        public string combinationValue;
        public string functionality;
        public string geneType;
        public int threshold;
        public bool usingAllels;
        public string visualizationTag;
    }
}
