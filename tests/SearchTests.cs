/*
 * Drives the search dialog over sheets of text cells and checks where Find Next lands, what
 * Replace and Replace All change, and which message boxes appear. Each test builds its own sheet,
 * so each button's effect shows in the cells.
 */
using System.Windows.Forms;
using UnicodeUtilitiesAddinForMsExcel2007;
using Xunit;

public class SearchTests
{
    [Fact]
    public void FindNextAndReplaceWorkAfterTheActiveCellAndReplaceAllFromA1()
    {
        // Row 1 holds A1 "ab", B1 "x", C1 "ab" and row 2 holds A2 "cab", B2 "ab", so "ab" fills
        // three cells and sits inside a fourth.
        var excel = Ui.Sheet("ab\tx\tab", "cab\tab");

        var messages = Ui.Drive(new ThisAddIn(excel).Search,
            dialog =>
            {
                dialog.Controls["textBox1"].Text = "ab";
                dialog.Controls["textBox2"].Text = "Z";
                Ui.Click(dialog, "buttonX1");
                // Find Next starts after the active cell A1, so its first hit is C1, not A1.
                Assert.Equal(3, excel.ActiveCell.Column);
            },
            dialog =>
            {
                Ui.Click(dialog, "buttonX2");
                Assert.Equal("Z", Ui.Cell(excel, 1, 3).Value2);
                // Replace changed only the found cell; A2 still holds its match.
                Assert.Equal("cab", Ui.Cell(excel, 2, 1).Value2);
            },
            dialog => Ui.Click(dialog, "buttonX3"),
            dialog => Ui.Click(dialog, "buttonX1"));

        // Replace All from A1 changes A1, A2 and B2, three in all, and the Find Next after it
        // finds nothing left.
        Assert.Equal(new[] { "Total Replacements :: 3", "Reach End Of Document!" }, messages);
        Assert.Equal("cZ", Ui.Cell(excel, 2, 1).Value2);
        Assert.Equal("Z", Ui.Cell(excel, 2, 2).Value2);
        Assert.Equal("Z", Ui.Cell(excel, 1, 1).Value2);
    }

    [Fact]
    public void ReplaceAllAfterFindNextCoversAUsedRangeAwayFromA1AndSkipsNumbers()
    {
        // Row 1 and column A stay empty, so the text starts at B2.
        var excel = Ui.Sheet("", "\tab\tx", "\t\tab");
        // B3 now holds a number, so Replace All must pass over it and counts only B2 and C3.
        Ui.Cell(excel, 3, 2).Value2 = 5.0;

        var messages = Ui.Drive(new ThisAddIn(excel).Search,
            dialog =>
            {
                dialog.Controls["textBox1"].Text = "ab";
                dialog.Controls["textBox2"].Text = "Z";
                Ui.Click(dialog, "buttonX1");
            },
            dialog => Ui.Click(dialog, "buttonX3"));

        Assert.Equal(new[] { "Total Replacements :: 2" }, messages);
        Assert.Equal("Z", Ui.Cell(excel, 2, 2).Value2);
        Assert.Equal("Z", Ui.Cell(excel, 3, 3).Value2);
        Assert.Equal(5.0, Ui.Cell(excel, 3, 2).Value2);
    }

    [Fact]
    public void AnEmptyFindTextSearchesNothing()
    {
        var excel = Ui.Sheet("ab\tab");

        var messages = Ui.Drive(new ThisAddIn(excel).Search, dialog => Ui.Click(dialog, "buttonX3"));

        Assert.Equal(new[] { "Please Enter Text to Find!" }, messages);
        Assert.Equal("ab", Ui.Cell(excel, 1, 2).Value2);
    }
}
