using System.Windows.Forms;
using UnicodeUtilitiesAddinForMsExcel2007;
using Xunit;

public class SortTests
{
    static string[] SortColumn(int order)
    {
        var excel = Ui.Sheet("ကက်", "", "ခ", "ကာ", "က");
        Ui.Select(excel, 1, 1, 5, 1);

        var messages = Ui.Drive(new ThisAddIn(excel).Sort, dialog =>
        {
            ((ComboBox)dialog.Controls["comboBoxEx1"]).SelectedIndex = order;
            Ui.Click(dialog, "buttonX1");
        });

        Assert.Equal(new[] { "Sorting Process is finished..!" }, messages);
        var column = new string[5];
        for (int row = 1; row <= 5; ++row)
            column[row - 1] = (string)Ui.Cell(excel, row, 1).Value2;
        return column;
    }

    [Fact]
    public void SortsInMyanmarOrderAndKeepsBlankCellsBlank()
    {
        Assert.Equal(new[] { "က", null, "ကာ", "ကက်", "ခ" }, SortColumn(0));
        Assert.Equal(new[] { "ခ", null, "ကက်", "ကာ", "က" }, SortColumn(1));
    }
}
