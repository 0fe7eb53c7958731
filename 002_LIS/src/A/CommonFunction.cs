/*
 * Copies DataTable rows into WinForms ListView controls, and finds and selects a ListView row by
 * its first-column text, optionally also matching the second column. The fill methods turn each
 * cell into a string with ToString and append items without clearing the list, so a caller
 * replacing content clears it first. A failure while filling is caught and shown in a message box
 * rather than thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace A
{
    class CommonFunction
    {
        public CommonFunction()
        {
           
        }


        /// <summary>
        /// show ListView
        /// </summary>
        public void fillDataGrid(ListView dtgr, DataTable dt)
        {
            // A null table or list throws inside the try, so it also ends up in the message box.
            try
            {
                // An empty table adds nothing. DBNull cells give an empty string through ToString.
                if (dt.Rows.Count > 0)
                {
                    for (int iRowsDisplay = 0; iRowsDisplay < dt.Rows.Count; iRowsDisplay++)
                    {
                        string[] strData = new string[dt.Columns.Count];
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            strData[i] = dt.Rows[iRowsDisplay][i].ToString();
                        }
                        // The first array element becomes the item text and the rest become
                        // subitems, so the table's column order must match the ListView's columns.
                        ListViewItem tr = new ListViewItem(strData);
                        ListViewItem li = dtgr.Items.Add(tr);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Works like fillDataGrid but puts a running row number first and appends one closing row.
        /// Example: with two rows and three columns, iCount is 4, the rows become ["1", a0, a1, a2]
        /// and ["2", b0, b1, b2], and the closing row is ["3", fixed label, b1, b2].
        /// </summary>
        public void fillDataGridV2(ListView dtgr, DataTable dt)
        {
            try
            {
                if (dt.Rows.Count > 0)
                {

                    int iCount = dt.Columns.Count+1;
                    int iRowsDisplay;
                    int iColumnsDisplay;
                    int count = 0;
                    string[] strData;
                    for (iRowsDisplay = 0; iRowsDisplay < dt.Rows.Count; iRowsDisplay++)
                    {
                        strData = new string[iCount] ;
                        count = iRowsDisplay + 1;
                        strData[0] = count.ToString();
                        for (iColumnsDisplay = 0; iColumnsDisplay < dt.Columns.Count; iColumnsDisplay++)
                        {
                            strData[iColumnsDisplay + 1] = dt.Rows[iRowsDisplay][iColumnsDisplay].ToString();
                        }
                        ListViewItem tr = new ListViewItem(strData);
                        ListViewItem li = dtgr.Items.Add(tr);
                    }
                    // After the loop iRowsDisplay equals the row count, so count is one past the
                    // last number and iRowsDisplay - 1 indexes the last table row. That row's
                    // first column is replaced by the literal in strData[1], which is why the copy
                    // loop starts at column 1.
                    strData = new string[iCount];
                    count = iRowsDisplay + 1 ;
                    strData[0] = count.ToString();
                    strData[1] = "Tæ chøc";
                    for (iColumnsDisplay = 1; iColumnsDisplay < dt.Columns.Count; iColumnsDisplay++)
                    {
                        strData[iColumnsDisplay + 1] = dt.Rows[iRowsDisplay - 1][iColumnsDisplay].ToString();
                    }
                    ListViewItem tr2 = new ListViewItem(strData);
                    ListViewItem li2 = dtgr.Items.Add(tr2);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Selects the first item whose Text equals s, using ordinal, case-sensitive comparison,
        /// and scrolls it into view. Other items keep their selection state, and no match changes
        /// nothing.
        /// </summary>
        public void findInListView(ListView LV, string s)
        {
            for (int iRowsDisplay = 0; iRowsDisplay < LV.Items.Count; iRowsDisplay++)
            {
                
                if (LV.Items[iRowsDisplay].Text == s)
                {
                    LV.Items[iRowsDisplay].Selected = true;
                    LV.Items[iRowsDisplay].EnsureVisible();
                    return;
                }
            }
        }
        public void findInListView(ListView LV, string s1, string s2)
        {
            for (int iRowsDisplay = 0; iRowsDisplay < LV.Items.Count; iRowsDisplay++)
            {

                // Because && short-circuits, SubItems[1] is read only for items whose text matches
                // s1. Such items need at least two subitems or the index throws, and nothing here
                // catches it.
                if (LV.Items[iRowsDisplay].Text == s1 && LV.Items[iRowsDisplay].SubItems[1].Text == s2)
                {
                    LV.Items[iRowsDisplay].Selected = true;
                    LV.Items[iRowsDisplay].EnsureVisible();
                    return;
                }
            }
        }
    }
}
