/*
 * Rewrites the text cells of a range in place by passing each one through
 * UniConversion.Converter.Convert with the caller's option, then sets the font name of the whole
 * range. ConvertForSelected works on the current selection and ConvertForWhole on the active
 * sheet's used range. Both walk the range row by row, with indexes relative to its top-left cell,
 * and use the same test to skip blanks and non-text values.
 */
using System;
using System.Text;
using UniConversion;
using Microsoft.Office.Interop.Excel;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    class FontConverter
    {
        /// <summary>
        /// Expects the selection to be a cell range, because any other selected object makes the
        /// Range cast throw. The font name is set on every cell of the selection, including the
        /// cells the loop skipped.
        /// </summary>
        public static void ConvertForSelected(Microsoft.Office.Interop.Excel.Application excelApp,Converter.ConvertOption option)
        {
            //selection from this sheet
            Microsoft.Office.Interop.Excel.Range activeSheetSelection = (Microsoft.Office.Interop.Excel.Range)excelApp.Application.Selection;

            //number of cell cover in selected region
            int rowCount = activeSheetSelection.Rows.Count;
            int colCount = activeSheetSelection.Columns.Count;

            for (int i_row = 1; i_row <= rowCount; ++i_row)
            {
                for (int j_col = 1; j_col <= colCount; ++j_col)
                {
                    // Cells is indexed from the range's own corner: for a 3-by-2 selection
                    // starting at C5, (1,1) is C5 and (3,2) is D7.
                    Microsoft.Office.Interop.Excel.Range cell = (Microsoft.Office.Interop.Excel.Range)activeSheetSelection.Cells[i_row, j_col];
                    if (cell != null)
                    {
                        // Empty cells, and cells holding a number or date, are left untouched.
                        if (cell.Text != "" && cell.Value2 is string)
                        {
                            // Assigning Value2 stores the converted string as a constant, so a
                            // cell whose text came from a formula loses that formula.
                            cell.Value2 = UniConversion.Converter.Convert((string)cell.Value2, option);
                        }
                    }
                }
            }

            //after conversion，reset its name as myanmar3(Unicode Font family)
            activeSheetSelection.Font.Name = "Myanmar3";
        }

        public static void ConvertForWhole(Microsoft.Office.Interop.Excel.Application excelApp,Converter.ConvertOption option)
        {

            Microsoft.Office.Interop.Excel.Worksheet sheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.Application.ActiveSheet;
            // UsedRange starts at the first used cell, which is not always A1, and cells outside
            // it keep their font.
            Range activeSheetSelection = sheet.UsedRange;

            int rowCount = activeSheetSelection.Rows.Count;
            int colCount = activeSheetSelection.Columns.Count;

            for (int i_row = 1; i_row <= rowCount; ++i_row)
            {
                for (int j_col = 1; j_col <= colCount; ++j_col)
                {
                    Microsoft.Office.Interop.Excel.Range cell = (Microsoft.Office.Interop.Excel.Range)activeSheetSelection.Cells[i_row, j_col];
                    if (cell != null)
                    { 
                        if (cell.Text != "" && cell.Value2 is string)
                        {
                            cell.Value2 = UniConversion.Converter.Convert((string)cell.Value2, option);
                        }
                    }
                }
            }

            //after conversion，reset its name as myanmar3(Unicode Font family)
            activeSheetSelection.Font.Name = "Myanmar3";
           
        }
    }
}
