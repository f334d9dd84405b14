/*
 * Writes a DataTable to a text file at the given path: one header line of the columns, then one
 * line per row, with a separator between fields but none after the last. Each non-null cell passes
 * through three string replacements before it is written. When append is true, existing file
 * content is kept and new lines are added after it.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;

namespace PrinoVex.Gadgets
{
    
    
    internal class CSVReport
    {
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CreateCSVfile(DataTable dtable, string strFilePath, bool append)
        {
            string data = null;
            // Opened before the try block, so if the path cannot be opened the exception is thrown
            // before there is anything to close.
            StreamWriter strmFile = new StreamWriter(strFilePath, append);
            try
            {
                int iColCount = dtable.Columns.Count;
                // write the header first
                for (int i = 0; i < iColCount; ++i)
                {
                    strmFile.Write(dtable.Columns[i]);
                    // The separator goes only between columns: with 3 columns it follows i = 0 and
                    // i = 1, not i = 2.
                    if (i < (iColCount - 1))
                    {
                        strmFile.Write(ePRiUAmv36EKDf42Zb.ey2mUObdOIAhXtGoUS.e9dfKiKmJ(34136));
                    }
                }
                strmFile.Write(strmFile.NewLine);
                foreach (DataRow dr in dtable.Rows)
                {
                    for (int i = 0; i < iColCount; ++i)
                    {
                        // A DBNull cell writes no text but still gets its separator, so later
                        // fields stay in their columns.
                        if ((Convert.IsDBNull(dr[i]) == false))
                        {
                            data = dr[i].ToString();
                            // The replacements run in this order, each on the result of the one
                            // before.
                            data = data.Replace(ePRiUAmv36EKDf42Zb.ey2mUObdOIAhXtGoUS.e9dfKiKmJ(34142), ePRiUAmv36EKDf42Zb.ey2mUObdOIAhXtGoUS.e9dfKiKmJ(34152));
                            data = data.Replace(ePRiUAmv36EKDf42Zb.ey2mUObdOIAhXtGoUS.e9dfKiKmJ(34158), ePRiUAmv36EKDf42Zb.ey2mUObdOIAhXtGoUS.e9dfKiKmJ(34168));
                            data = data.Replace(ePRiUAmv36EKDf42Zb.ey2mUObdOIAhXtGoUS.e9dfKiKmJ(34174), ePRiUAmv36EKDf42Zb.ey2mUObdOIAhXtGoUS.e9dfKiKmJ(34184));
                            strmFile.Write(data);
                        }
                        if ((i < (iColCount - 1)))
                        {
                            strmFile.Write(ePRiUAmv36EKDf42Zb.ey2mUObdOIAhXtGoUS.e9dfKiKmJ(34190));
                        }
                    }
                    // Each row ends with the writer's NewLine, the same ending the header line
                    // gets.
                    strmFile.Write(strmFile.NewLine);
                }
            }
            finally
            {
                // Closed also when a write or a cell fails, so the file is not left locked.
                strmFile.Close();
            }
        }
    }
}
