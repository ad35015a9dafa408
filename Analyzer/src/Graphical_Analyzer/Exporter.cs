/*
 * Writes tabular data to semicolon-separated text files, either from a DataTable or from a
 * DataGridView. Neither method quotes or escapes values, so a cell containing a semicolon or a
 * line break shifts the columns of its row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO.IsolatedStorage;
using System.IO;


namespace Analyzer.Graphical_Analyzer{
    public class Exporter{
        public Exporter() { }

        /// <summary>
        /// Overwrites savePath. The header holds each column's string form, separators go only
        /// between fields, and DBNull cells are left empty, so a row of "x", DBNull and 3 becomes
        /// "x;;3".
        /// </summary>
        public void exportCSV(string savePath, DataTable table1){
            /*save options*/
            StreamWriter wrtr = new StreamWriter(savePath, false);
            int iColCount = table1.Columns.Count;
            for (int i = 0; i < iColCount; i++){
                wrtr.Write(table1.Columns[i]);
                if (i < iColCount - 1){
                    wrtr.Write(";");
                }
            }
            wrtr.Write(wrtr.NewLine);
            // Now write all the rows.
            foreach (DataRow dr in table1.Rows){
                for (int i = 0; i < iColCount; i++){
                    if (!Convert.IsDBNull(dr[i])){
                        wrtr.Write(dr[i].ToString());
                    }
                    if (i < iColCount - 1){
                        wrtr.Write(";");
                    }
                }
                wrtr.Write(wrtr.NewLine);
            }
            wrtr.Close();
        }


        public void exportCSVDataGridView(string savePath, DataGridView table1){
            // Everything from the file name's first dot on is dropped and ".csv" appended, e.g.
            // "run.1.txt" becomes "run.csv"; dots in folder names stay.
            savePath = Path.Combine(Path.GetDirectoryName(savePath), Path.GetFileName(savePath).Split('.')[0]);

            int iColCount=0;
            //write to csv file
            StreamWriter outsw = new StreamWriter(savePath + ".csv");

            iColCount = table1.Columns.Count;
            // Write the headers.
            for (int i = 0; i < iColCount; i++){
                // Unlike exportCSV, this method follows every header name and cell with a
                // semicolon, so each line ends with one.
                outsw.Write(table1.Columns[i].Name.ToUpper() + ";");
            }
            outsw.WriteLine();
            // Now write all the rows.
            for (int i = 0; i < table1.Rows.Count-1; i++){
                for (int j = 0; j < iColCount; j++){
                    if (table1.Rows[i].Cells[j].Value != null){
                        outsw.Write(table1.Rows[i].Cells[j].Value + ";");
                    }else{
                        outsw.Write(";");
                    }
                }
                outsw.WriteLine();
            }

            outsw.Close();
        }

    }
}
