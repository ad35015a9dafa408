using System;
using System.IO;

namespace Forms_Transplant.GUI_Forms
{
    public class Utilities
    {
        private string pathValue;

        /// <summary>
        /// The settings file: Imex\FilePath.txt in the common application data folder
        /// (C:\ProgramData on Windows, /usr/share on Linux).
        /// </summary>
        public static readonly string settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Imex", "FilePath.txt");

        public string path
        {
            get { return pathValue; }
            set { pathValue = value; }
        }

        /// <summary>
        /// Reads the output path at construction, so a missing settings file makes the constructor
        /// throw.
        /// </summary>
        public Utilities()
        {
            path = parseOutputPath();
        }


        /// <summary>
        /// Returns only the first line of the file. An empty file gives null, and a missing file or
        /// folder throws.
        /// </summary>
        public string parseOutputPath()
        {
            string return_path = "";

            using (StreamReader sr = new StreamReader(settingsFile))
            {
                return_path = sr.ReadLine();
            }

            return return_path;

        }

        /// <summary>
        /// Subfolder names are appended without a separator, so path must already end in a
        /// backslash or the folders are created beside it. CreateDirectory does nothing for folders
        /// that exist, so repeat calls are harmless.
        /// </summary>
        public void setFolderStructure(string path)
        {
            if (System.IO.Directory.Exists(path) == false)
            {
                System.IO.Directory.CreateDirectory(@path);
                System.IO.Directory.CreateDirectory(@path + "merger"); //the ending "\\" is the given part by IMEX, therefore it is not inserted at this point
                System.IO.Directory.CreateDirectory(@path + "splitter");
                System.IO.Directory.CreateDirectory(@path + "current");
                System.IO.Directory.CreateDirectory(@path + "results");
            }
            else
            {
                System.IO.Directory.CreateDirectory(@path + "merger"); //the ending "\\" is the given part by IMEX, therefore it is not inserted at this point
                System.IO.Directory.CreateDirectory(@path + "splitter");
                System.IO.Directory.CreateDirectory(@path + "current");
                System.IO.Directory.CreateDirectory(@path + "results");
            }
        }
    }
}
