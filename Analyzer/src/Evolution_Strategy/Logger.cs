/*
 * Echoes text messages to the console. When built with storeMessages true, it also collects them
 * in a StringBuilder that ToString returns and WriteToFile saves.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Analyzer.Evolution_Strategy
{
    public class Logger
    {
        public StringBuilder stringBuilder { get; private set; }

        /// <summary>
        /// Without storeMessages the builder stays null, so Log and LogLine only print and ToString
        /// returns an empty string.
        /// </summary>
        public Logger(bool storeMessages = false)
        {
            // see http://stackoverflow.com/questions/6313896/why-use-a-stringbuilder-instead-of-string
            if (storeMessages)
                stringBuilder = new StringBuilder();
        }

        public void Log(string msg)
        {
            // Store it
            if (stringBuilder != null)
                stringBuilder.Append(msg);

            // Print it
            Console.Write(msg);
        }

        /// <summary>
        /// With msg null, only a line break is stored and printed.
        /// </summary>
        public void LogLine(string msg = null)
        {
            // Store it
            if (stringBuilder != null)
                stringBuilder.AppendLine(msg);

            // Print it
            Console.WriteLine(msg);
        }


        public override string ToString()
        {
            if (stringBuilder != null)
                return stringBuilder.ToString();
            else
                return "";
        }

        /// <summary>
        /// Writes the content to a file.
        /// </summary>
        /// <param name="path">the filename/path</param>
        public void WriteToFile(string path)
        {
            // A StreamWriter given only a path overwrites any existing file at that path.
            StreamWriter file = new StreamWriter(path);
            file.Write(stringBuilder);
            file.Close();
        }
    }
}
