// Does the host's part for the add-in, on the Excel stand-in in stubs/: loads a sheet, selects a
// range, starts ThisAddIn and presses one of its ribbon buttons; the dialog then waits for the user.
using System;
using System.IO;
using System.Text;
using Microsoft.Office.Interop.Excel;
using UnicodeUtilitiesAddinForMsExcel2007;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        // Exactly six arguments with one of the four known actions are needed; otherwise the usage
        // is printed and 1 is returned before any file is read.
        if (args.Length != 6 || Array.IndexOf(new[] { "ConvertSelected", "ConvertWhole", "Search", "Sort" }, args[1]) < 0)
        {
            Console.WriteLine("usage: ExcelHost SHEET.txt ConvertSelected|ConvertWhole|Search|Sort FIRST-ROW FIRST-COLUMN LAST-ROW LAST-COLUMN");
            Console.WriteLine("SHEET.txt: UTF-8 text, a line a row, a tab between cells.");
            return 1;
        }
        Console.OutputEncoding = new UTF8Encoding(false);

        var excel = new Application();
        var sheet = (Worksheet)excel.ActiveSheet;
        string[] lines = File.ReadAllLines(args[0], Encoding.UTF8);
        // Fields count from 0 and cells from 1, so the first field of the first line lands in A1.
        // An empty field is written as "", which Value2 stores as no value.
        for (int row = 0; row < lines.Length; ++row)
        {
            string[] cells = lines[row].Split('\t');
            for (int column = 0; column < cells.Length; ++column)
                ((Range)sheet.Cells[row + 1, column + 1]).Value2 = cells[column];
        }
        // The four numbers are the first and last cells' rows and columns: 2 2 4 3 selects rows 2
        // to 4 of columns 2 and 3.
        sheet.get_Range(sheet.Cells[int.Parse(args[2]), int.Parse(args[3])], sheet.Cells[int.Parse(args[4]), int.Parse(args[5])]).Select();

        var addIn = new ThisAddIn(excel);
        switch (args[1])
        {
            case "ConvertSelected": addIn.ConvertSelected(); break;
            case "ConvertWhole": addIn.ConvertWhole(); break;
            case "Search": addIn.Search(); break;
            default: addIn.Sort(); break;
        }

        Range used = sheet.UsedRange;
        // Rows and columns are printed from 1, not from the used range's corner, so leading empty
        // ones print as empty lines and tabs. For example, a used range of C2:D3 prints rows 1 to
        // 3 and columns 1 to 4.
        for (int row = 1; row < used.Row + used.Rows.Count; ++row)
        {
            var text = new StringBuilder();
            for (int column = 1; column < used.Column + used.Columns.Count; ++column)
                text.Append(column > 1 ? "\t" : "").Append(((Range)sheet.Cells[row, column]).Text);
            Console.WriteLine(text);
        }
        Console.WriteLine("Font of the selection: " + ((Range)excel.Selection).Font.Name);
        Console.WriteLine("Font of the used range: " + used.Font.Name);
        return 0;
    }
}
