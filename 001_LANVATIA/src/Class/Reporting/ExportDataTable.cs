using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace LANVATIA.Class.Reporting
{
    /// <summary>
    /// Writes a report's DataTable to a CSV file the user picks.
    /// </summary>
    public static class ExportDataTable
    {
        /// <summary>
        /// The method gets a data table "dt" as a parameter and writes the column names and then
        /// the content of the table as a CSV file
        /// </summary>
        public static void ExportFile(DataTable dt)
        {
            string filePath = "";

            SaveFileDialog exp = new SaveFileDialog();
            exp.Filter = "Comma Separated File|*.csv";
            exp.Title = "Export Report";
            exp.DefaultExt = "csv";

            if (exp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    filePath = exp.FileName;
                    StreamWriter sw = new StreamWriter(filePath, false);

                    int iColCount = dt.Columns.Count;

                    //write the header row
                    for (int i = 0; i < iColCount; i++)
                    {
                        sw.Write(dt.Columns[i].ColumnName);

                        if (i < iColCount - 1)
                        {
                            sw.Write(",");
                        }
                    }
                    sw.Write(sw.NewLine);

                    //write entire data table
                    foreach (DataRow dr in dt.Rows)
                    {
                        for (int i = 0; i < iColCount; i++)
                        {
                            if (!Convert.IsDBNull(dr[i]))
                            {
                                sw.Write(dr[i].ToString());
                            }

                            if (i < iColCount - 1)
                            {
                                sw.Write(",");
                            }
                        }
                        sw.Write(sw.NewLine);
                    }

                    sw.Close();

                    MessageBox.Show("Data Successfully Exported", "Success Export");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Operation Failed Because");
                }
            }
            else
                MessageBox.Show("Operation Cancelled By User", "Operation Cancelled");
        }
    }
}
