/*
 * Reads every row of the DESC_PAYPOINT table through an ODBC data source into a DataTable whose
 * values are all strings, then shows it in a modal frmShowDataTable dialog. Columns are created
 * from the reader's field names while the first row is read, and later rows are filled by column
 * name.
 */
using System.Linq;
using System.Data;
using System.Data.Odbc;
using LANVATIA;
using System.Windows.Forms;
using System.Data.SqlClient;



namespace LANVATIA.Sync
{
    public class mySync
    {
        public void Retrieve()
        {
            OdbcConnection conn = new OdbcConnection("DSN=VIP_Company001;GR_UID=dba;GR_PWD=<password>");

            conn.Open();

            if (conn.State == ConnectionState.Open)
            {

                OdbcCommand cmd = new OdbcCommand(@"
SELECT * from DESC_PAYPOINT", conn);

                OdbcDataReader dr = cmd.ExecuteReader();

                System.Data.DataTable dt = new System.Data.DataTable();

                // Columns are added only inside this loop, so a query with no rows gives the
                // dialog a table with no columns.
                while (dr.Read())
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        // Add with just a name makes a string column, matching the ToString values
                        // stored below.
                        dt.Columns.Add(dr.GetName(i));
                    }
                    DataRow firstDataRow = dt.NewRow();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        firstDataRow[i] = dr[i].ToString();
                    }
                    dt.Rows.Add(firstDataRow);
                    break;
                }


                // Takes at most one more row; the loop below reads the rest.
                while (dr.Read())
                {
                    DataRow newDataRow = dt.NewRow();

                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        newDataRow[dr.GetName(i)] = dr[i].ToString();
                    }
                    dt.Rows.Add(newDataRow);
                    break;
                }


                // Iterate through the reader by reading the next row.
                while (dr.Read())
                {
                    DataRow newDataRow = dt.NewRow();

                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        newDataRow[dr.GetName(i)] = dr[i].ToString();
                    }
                    dt.Rows.Add(newDataRow);
                }


                frmShowDataTable d = new frmShowDataTable(dt);

                d.ShowDialog();

            }



        }

    }
}
