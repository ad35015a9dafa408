using System;

namespace Analyzer.Datatypes
{
    [Serializable]
    public class BasicsVisualizer
    {
    }
}
