/*
 * Empty serializable class; System supplies the Serializable attribute used below.
 */
using System;

namespace Analyzer.Sequence_Detail_Analyzer
{
    [Serializable]
    public class PrimerBasics
    {
        
    }
}
