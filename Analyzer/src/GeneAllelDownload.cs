using System;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

namespace Analyzer
{
    /// <summary>
    /// All work happens in the constructor: it downloads every group and writes text files.
    /// </summary>
    public class GeneAllelDownload
    {

        /// <summary>
        /// The greedy .* patterns expect the whole span on one line and capture the text of the
        /// innermost element.
        /// </summary>
        private const string regGeneLevel = "<.*class=\"gene_note\"><.*>(.*)</.*></.*>";

        private const string regAllelLevel = "<.*class=\"allele_note\"><.*>(.*)</.*></.*>";

        /// <summary>
        /// Each entry of urlList is appended as the group query value. The environment variable
        /// IMGT_GENE_TABLE_URL, read once, replaces this address.
        /// </summary>
        private static readonly string uri = Environment.GetEnvironmentVariable("IMGT_GENE_TABLE_URL") ?? "http://www.imgt.org/IMGTrepertoire/index.php?section=LocusGenes&repertoire=genetable&species=human&group=";

        List<string> urls;
        string targetPath;

        private List<string> urlList
        {
            get { return urls; }
            set { urls = value; }

        }

        private string path
        {
            get { return targetPath; }
            set { targetPath = value; }
        }

        //creates gene/allel seperated text files out of a list of urls
        public GeneAllelDownload(List<string> urlList, string path)
        {
            this.urlList = urlList;
            this.path = path;
            filterIMGT();
        }
        //writes files via name 
        private void writeTextFiles(List<string> listOfGenes, string element)
        {


            // path is concatenated directly, so it must end with a directory separator. Each call
            // overwrites the file.
            StreamWriter allelWriter = new StreamWriter(path + element + ".txt");

            //assign each gene or allel a new line
            foreach (string allel in listOfGenes)
            {
                allelWriter.WriteLine(allel);
            }

            allelWriter.Close();
        }

        //iterates over all urls, filters the respective fields via regEx
        public void filterIMGT()
        {
            foreach (string group in urlList)
            {
                //iterate through urllist and get for the respective name the IMGT url

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri + group);
                // KeepAlive off and HTTP/1.0: each request uses its own connection.
                request.KeepAlive = false;
                request.ProtocolVersion = HttpVersion.Version10;

                request.Method = "POST";
                // The response itself is never disposed; only its stream is closed through the
                // reader.
                HttpWebResponse resp = (HttpWebResponse)request.GetResponse();



                //for gene and allel
                //reg-expressions setup
                Regex geneRegex = new Regex(regGeneLevel, RegexOptions.IgnoreCase);
                Regex allelRegex = new Regex(regAllelLevel, RegexOptions.IgnoreCase);

                //variable fillers
                List<string> genesOutput = new List<string>();
                List<string> allelsOutput = new List<string>();

                using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                {
                    while (!reader.EndOfStream)
                    {
                        String line = reader.ReadLine();

                        //<td><span style="float:left;">&#9658;</span> 
                        //IGHV7-81*02
                        //<span class="gene_note"><br></span>
                        //<span class="allele_note">Deleted sequence</span>
                        if (line.Contains("gene_note"))
                        {//filters out the gene level
                            MatchCollection matches = geneRegex.Matches(line);
                            if (matches.Count > 0)
                            {
                                foreach (Match mat in matches)
                                {
                                    genesOutput.Add(mat.Groups[1].Value);
                                }
                            }
                            // Rewrites the whole file each time a gene line is found, so the file
                            // ends up with the full list once the page is read. A group with no
                            // matches gets no file.
                            writeTextFiles(genesOutput, group);
                        }
                        else if (line.Contains("allele_note"))
                        {// filters out the alle level

                            MatchCollection matches = allelRegex.Matches(line);
                            if (matches.Count > 0)
                            {
                                foreach (Match mat in matches)
                                {
                                    allelsOutput.Add(mat.Groups[1].Value);
                                }
                            }
                            writeTextFiles(allelsOutput, group + "Allele");
                        }
                    }

                }

            }
        }
    }
}
