namespace Forms_Transplant.GUI_Forms
{
    /// <summary>
    /// The comparer's background worker argument: the archives to compare.
    /// </summary>
    public class BackgroundWorkerObject
    {
        public string[] filenames;
    }
}
