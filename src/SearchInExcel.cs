using System;

using System.Windows.Forms;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    /// <summary>
    /// Holds search state in static fields, so findNext, replace and replaceAll share one search at
    /// a time across all callers.
    /// </summary>
    class SearchInExcel
    {
        /// <summary>
        /// Set by findNext when a match is activated and consumed by replace, which then edits the
        /// active cell instead of searching again.
        /// </summary>
        static bool foundNext = false;
        static bool replaced = false;
        static bool replacedAll = false;
        /// <summary>
        /// Starts at 0: the total is shown inside the last, fruitless replace call, before
        /// replaceAll counts that call.
        /// </summary>
        static int replacedCount = 0;
        static bool reachEndOfSheet = false;
        static int matchedLoc = -1 ;
        
        public static void findNext(Microsoft.Office.Interop.Excel.Application excelApp, String findTxt)
        {
            foundNext = false;
            reachEndOfSheet = false;
            matchedLoc = -1;
            Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.Application.ActiveSheet;
            Microsoft.Office.Interop.Excel.Range theCell;

            Microsoft.Office.Interop.Excel.Range usedRange = activeSheet.UsedRange;
            int last_row = usedRange.Row + usedRange.Rows.Count - 1;
            int last_column = usedRange.Column + usedRange.Columns.Count - 1;

            int currentRow = activeSheet.UsedRange.Application.ActiveCell.Row;
            int currentColumn = activeSheet.UsedRange.Application.ActiveCell.Column;

            int leave_i_row =currentRow ;
            int leave_i_col = currentColumn;

            for (int i_row = currentRow; i_row <= last_row; ++i_row)
            {
                // On the starting row the scan begins one column after the active cell, so the
                // match already shown is not found again, except on replace-all's first search,
                // which begins at A1 itself; later rows start at column 1.
                for (int j_col = (i_row == currentRow ? currentColumn + (replacedAll && replacedCount == 0 ? 0 : 1) : 1); j_col <= last_column; ++j_col)
                {

                    theCell = (Microsoft.Office.Interop.Excel.Range)activeSheet.Cells[i_row, j_col];

                    string value = theCell.Value2 as string;
                    if (value != null)
                    {
                        // Any result above -1 counts as a match; the position itself is not used
                        // for the replacement.
                        matchedLoc = Searching.Search(value, findTxt, 0);
                        if (matchedLoc > -1)
                        {
                            theCell.Activate();
                            // Pushing both indices past their bounds makes the outer loop stop
                            // once the break leaves the inner one.
                            i_row = j_col = last_row + last_column;
                            foundNext = true;
                            break;
                        }
                    }

                    // Records the last cell checked without a match; a match breaks out before
                    // this point.
                    leave_i_row = i_row;
                    leave_i_col = j_col;

                }
            }
            // The end of the sheet counts as reached only when the last unmatched cell checked is
            // the bottom-right corner of the used range.
            if (leave_i_row==last_row && leave_i_col==last_column){
                // In replace-all mode the end of the sheet reports the running total and clears
                // the replace-all state, so a later plain search shows the normal message.
                if (replacedAll)
                {
                    MessageBox.Show("Total Replacements :: " + replacedCount);
                    replacedCount = 0;
                    replacedAll = false;
                }
                else
                    MessageBox.Show("Reach End Of Document!");
                reachEndOfSheet = true;
            }
            
            

        }
       

        public static void replace(Microsoft.Office.Interop.Excel.Application excelApp, String findTxt, String replaceTxt)
        {

            Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.Application.ActiveSheet;

            Microsoft.Office.Interop.Excel.Range theCell;
            // Lets replace search at most once: a match left active by an earlier findNext is
            // replaced at once; otherwise one findNext runs and its match, if any, is replaced.
            bool nth_time = false;
            replaced = false;
            while (true)
            {
                if (foundNext)
                {

                    theCell = activeSheet.Application.ActiveCell;
                    // String.Replace changes every occurrence in the cell, not just the one that
                    // was found.
                    theCell.Value2 = theCell.Value2.ToString().Replace(findTxt, replaceTxt);

                    foundNext = false;
                    replaced = true;
                    break;
                }
                if (nth_time)
                    break;
                findNext(excelApp, findTxt);
                nth_time = true;
            }

        }

        public static void replaceAll(Microsoft.Office.Interop.Excel.Application excelApp, String findTxt, String replaceTxt)
        {

            Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.Application.ActiveSheet;
            // Replace-all starts from A1 and reactivates it when finished.
            Microsoft.Office.Interop.Excel.Range current_position = (Microsoft.Office.Interop.Excel.Range)activeSheet.Cells[1,1];
            current_position.Activate();

            replacedCount = 0;
            replacedAll = true;
            // A match left by an earlier Find Next is not A1's: replace must search first.
            foundNext = false;
            do
            {
                replace(excelApp, findTxt, replaceTxt);
                replacedCount++;
            } while (replaced && ! reachEndOfSheet);
            current_position.Activate();
        }

    }
}
