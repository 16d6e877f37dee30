using System;

using System.Collections.Generic;

using CollationClassLibrary;

namespace UnicodeUtilitiesAddinForMsExcel2007
{
    /// <summary>
    /// Sorts cell text in Myanmar collation order and writes it back into the same cells that hold
    /// text, row by row, so blank cells and numbers stay where they are.
    /// </summary>
    class SortingMynmarWord
    {
        //sorting in ascending order
        public static void SortingAscending(Microsoft.Office.Interop.Excel.Application excelApp)
        {

            List<string> strCollation = new List<string>();

            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range activeSheetSelection = (Microsoft.Office.Interop.Excel.Range)excelApp.Application.Selection;
            Microsoft.Office.Interop.Excel.Range theCell;

            Microsoft.Office.Interop.Excel.Range usedRange = sheet.UsedRange;
            int rowCount = Math.Min(activeSheetSelection.Rows.Count, usedRange.Row + usedRange.Rows.Count - activeSheetSelection.Row);
            int colCount = activeSheetSelection.Columns.Count;

            // First pass collects values from cells holding text, in row-major order, over the
            // selection's rows down to the used range's last row.
            for (int i_row = 1; i_row <= rowCount; ++i_row)
            {
                for (int j_col = 1; j_col <= colCount; ++j_col)
                {
                    theCell = (Microsoft.Office.Interop.Excel.Range)activeSheetSelection.Cells[i_row, j_col];
                    if (theCell != null)
                    {
                        if (theCell.Text != "" && theCell.Value2 is string)
                        {
                            strCollation.Add((string)theCell.Value2);
                        }
                    }
                }
            }


            // Ordering comes from the collation library, not from .NET string comparison.
            strCollation.Sort(new MyUniStringComparer());

            // Index into the sorted list; the second pass visits the same cells in the same order
            // and applies the same test, so it writes exactly as many values as were
            // collected.
            int sorted_index = 0;
            for (int i_row = 1; i_row <= rowCount; ++i_row)
            {
                for (int j_col = 1; j_col <= colCount; ++j_col)
                {
                    theCell = (Microsoft.Office.Interop.Excel.Range)activeSheetSelection.Cells[i_row, j_col];
                    if (theCell != null)
                    {
                        if (theCell.Text != "" && theCell.Value2 is string)
                        {

                            theCell.Value2 = strCollation[sorted_index];
                            sorted_index++;
                        }
                    }
                }
            }

        }

        //sorting in descending order
        public static void SortingDescending(Microsoft.Office.Interop.Excel.Application excelApp)
        {

            List<string> strCollation = new List<string>();

            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range activeSheetSelection = (Microsoft.Office.Interop.Excel.Range)excelApp.Application.Selection;
            Microsoft.Office.Interop.Excel.Range theCell;

            Microsoft.Office.Interop.Excel.Range usedRange = sheet.UsedRange;
            int rowCount = Math.Min(activeSheetSelection.Rows.Count, usedRange.Row + usedRange.Rows.Count - activeSheetSelection.Row);
            int colCount = activeSheetSelection.Columns.Count;

            for (int i_row = 1; i_row <= rowCount; ++i_row)
            {
                for (int j_col = 1; j_col <= colCount; ++j_col)
                {
                    theCell = (Microsoft.Office.Interop.Excel.Range)activeSheetSelection.Cells[i_row, j_col];
                    if (theCell != null)
                    {
                        if (theCell.Text != "" && theCell.Value2 is string)
                        {
                            strCollation.Add((string)theCell.Value2);
                        }
                    }
                }
            }

            strCollation.Sort(new MyUniStringComparer());
            // Descending order is the ascending sort reversed; List.Sort is not stable, so equal
            // words keep no particular order in either direction.
            strCollation.Reverse();

            int sorted_index = 0;
            for (int i_row = 1; i_row <= rowCount; ++i_row)
            {
                for (int j_col = 1; j_col <= colCount; ++j_col)
                {
                    theCell = (Microsoft.Office.Interop.Excel.Range)activeSheetSelection.Cells[i_row, j_col];
                    if (theCell != null)
                    {
                        if (theCell.Text != "" && theCell.Value2 is string)
                        {

                            theCell.Value2 = strCollation[sorted_index];
                            sorted_index++;
                        }
                    }
                }
            }

        }

        //Custom comparer that orders Myanmar words with the collation library
        public sealed class MyUniStringComparer : IComparer<string>
        {
            /// <summary>
            /// Follows the IComparer sign rule: negative puts wordA first, zero means equal,
            /// positive puts wordB first.
            /// </summary>
            public int Compare(string wordA, string wordB)
            {
                return CollationCompare.CompareTwoString(wordA, wordB);
            }

        }
    }
}
