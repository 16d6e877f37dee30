/*
 * Sorts a one-column selection in each direction with the sort dialog and checks that only the
 * text cells inside the selection move.
 */
using System.Windows.Forms;
using UnicodeUtilitiesAddinForMsExcel2007;
using Xunit;

public class SortTests
{
    /// <summary>Sorts A1:A6, which holds a number in A6; A7 lies outside the selection.</summary>
    static object[] SortColumn(int order)
    {
        var excel = Ui.Sheet("ကက်", "", "ခ", "ကာ", "က", "", "ဂ");
        Ui.Cell(excel, 6, 1).Value2 = 5.0;
        // Only A1:A6 is selected, so A7 must come back unchanged.
        Ui.Select(excel, 1, 1, 6, 1);

        var messages = Ui.Drive(new ThisAddIn(excel).Sort, dialog =>
        {
            ((ComboBox)dialog.Controls["comboBoxEx1"]).SelectedIndex = order;
            Ui.Click(dialog, "buttonX1");
        });

        Assert.Equal(new[] { "Sorting Process is finished..!" }, messages);
        var column = new object[7];
        for (int row = 1; row <= 7; ++row)
            column[row - 1] = Ui.Cell(excel, row, 1).Value2;
        return column;
    }

    [Fact]
    public void SortsTheSelectionsTextInMyanmarOrderAndLeavesBlanksAndNumbers()
    {
        // Index 0 gives ascending order and index 1 its exact reverse, while the blank A2 and the
        // number in A6 keep their places.
        Assert.Equal(new object[] { "က", null, "ကာ", "ကက်", "ခ", 5.0, "ဂ" }, SortColumn(0));
        Assert.Equal(new object[] { "ခ", null, "ကက်", "ကာ", "က", 5.0, "ဂ" }, SortColumn(1));
    }
}
