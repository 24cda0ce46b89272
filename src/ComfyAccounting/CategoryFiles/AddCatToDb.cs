using System;
using System.Linq;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ComfyAccounting.CategoryFiles
{
    class AddCatToDb
    {
        public void addCat(DataTable dt, string filePath)
        {
            try 
 
	        {	// this fills the datatable, not database- later on I use dataadapter to add it into sql database 
                using (StreamReader sr = new StreamReader(filePath))
                {
                    string line;
                    // i only advances when a row is added, so IDs stay consecutive (1, 2, 3...)
                    // even across blank lines.
                    int i = 1;
                    // j counts every line read, blank ones included, so the 170 threshold is a
                    // file line number and not a row count.
                    int j = 1;
                    int mainCategory = 0;
                    int colonIndex = 0;
                    DataRow newRow;

                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Equals("") == false)
                        {
                            // checks for colon in string
                            if (line.Contains(":") == true)
                            {
                                // Only the first colon splits the line, so text after a later
                                // colon stays in the name.
                                colonIndex = line.IndexOf(":");
                                newRow = dt.NewRow();
                                newRow[0] = i;
                                //removes colon and whitespace at beginning of string
                                newRow[1] = line.Substring(colonIndex + 1).Trim();
                                // A subcategory before any main category gets parent 0, the same
                                // value main categories use.
                                newRow[3] = mainCategory;
                                // Line 169 still gets type 8, and line 170 onward gets type 10.
                                if (j < 170) newRow[6] = 8;
                                else newRow[6] = 10; // if j is next payroll year, then main category 
                                // there will always be a main category before subcategory
                            }
                            else
                            {
                                //saving ID of main category
                                mainCategory = i;
                                newRow = dt.NewRow();
                                newRow[0] = i;
                                //removes whitespace at beginning of string
                                newRow[1] = line.Trim();
                                newRow[3] = 0;
                                if (j < 170) newRow[6] = 7;
                                else newRow[6] = 9; // if j is next payroll year, no parent ID so 0
                            }
                            dt.Rows.Add(newRow);
                            i++;
                        }
                        j++;
                    }
                }
	        }
	        catch (Exception e)
	        {	
		        // Rows added before the error stay in the table.
		        MessageBox.Show(e.Message);
	        }
        }
    }
}
