using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a sheet on the Excel stand-in and works the add-in's dialogs as a user would.
/// </summary>
static class Ui
{
    /// <summary>A sheet from tab-separated rows, from A1; "" leaves a cell empty.</summary>
    public static Excel.Application Sheet(params string[] rows)
    {
        var excel = new Excel.Application();
        for (int r = 0; r < rows.Length; ++r)
        {
            string[] cells = rows[r].Split('\t');
            for (int c = 0; c < cells.Length; ++c)
                Cell(excel, r + 1, c + 1).Value2 = cells[c];
        }
        return excel;
    }

    public static Excel.Range Cell(Excel.Application excel, int row, int column)
    {
        return (Excel.Range)((Excel.Worksheet)excel.ActiveSheet).Cells[row, column];
    }

    public static Excel.Range Select(Excel.Application excel, int firstRow, int firstColumn, int lastRow, int lastColumn)
    {
        Excel.Range range = ((Excel.Worksheet)excel.ActiveSheet).get_Range(Cell(excel, firstRow, firstColumn), Cell(excel, lastRow, lastColumn));
        range.Select();
        return range;
    }

    public static void Click(Form form, string button)
    {
        ((Button)form.Controls[button]).PerformClick();
    }

    /// <summary>
    /// Runs open, which shows a modal dialog. A timer hands the newest open form to each step in
    /// turn and closes every message box, keeping its text; once the steps are done it closes
    /// every form left, so nothing waits for a click. Returns the message boxes' texts.
    /// </summary>
    public static List<string> Drive(Action open, params Action<Form>[] steps)
    {
        var messages = new List<string>();
        Exception failure = null;
        int next = 0;
        bool busy = false;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            if (Application.OpenForms.Count == 0) return;
            Form top = Application.OpenForms[Application.OpenForms.Count - 1];
            // Mono's MessageBox is a form that keeps its text in this field.
            FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                messages.Add((string)text.GetValue(top));
                top.Close();
            }
            else if (busy)
                return;
            else if (next < steps.Length && failure == null)
            {
                Action<Form> step = steps[next++];
                busy = true;
                top.BeginInvoke((Action)(() =>
                {
                    try { step(top); }
                    catch (Exception ex) { failure = ex; }
                    busy = false;
                }));
            }
            else
                top.Close();
        };
        timer.Start();
        try { open(); }
        finally { timer.Dispose(); }
        if (failure != null) throw new Exception("a dialog step failed", failure);
        Assert.Equal(steps.Length, next);
        return messages;
    }
}
