/*
 * Drives ThisAddIn's ConvertSelected and ConvertWhole through their dialogs, then checks the
 * sheet. The checks cover which cells end in Unicode text and which keep their Zawgyi text, a
 * number or no value. They also check which font names are set and which messages were shown.
 */
using System.Windows.Forms;
using UnicodeUtilitiesAddinForMsExcel2007;
using Xunit;

public class ConvertTests
{
    const string Zawgyi = "ျမန္မာ";

    static void PickZawgyiAndConvert(Form dialog)
    {
        ((ComboBox)dialog.Controls["comboBoxEx1"]).SelectedIndex = 6;
        Ui.Click(dialog, "buttonX1");
    }

    [Fact]
    public void ConvertSelectedConvertsOnlyTheSelectedNonEmptyCells()
    {
        var excel = Ui.Sheet(Zawgyi, "\tေက်ာင္း\tကၽြန္ေတာ္\t" + Zawgyi, "\t\t" + Zawgyi);
        Ui.Cell(excel, 4, 3).Value2 = 5.0;
        // The assertions treat rows 2 to 4 of columns 2 and 3 as the selection. Row 2, column 4
        // lies just outside it and must keep its Zawgyi text and its Calibri font.
        var selection = Ui.Select(excel, 2, 2, 4, 3);

        var messages = Ui.Drive(new ThisAddIn(excel).ConvertSelected, PickZawgyiAndConvert);

        Assert.Equal(new[] { "Conversion Process is finished..!" }, messages);
        Assert.Equal("ကျောင်း", Ui.Cell(excel, 2, 2).Value2);
        Assert.Equal("ကျွန်တော်", Ui.Cell(excel, 2, 3).Value2);
        Assert.Equal("မြန်မာ", Ui.Cell(excel, 3, 3).Value2);
        Assert.Null(Ui.Cell(excel, 3, 2).Value2);
        Assert.Equal(5.0, Ui.Cell(excel, 4, 3).Value2);
        Assert.Equal("Myanmar3", selection.Font.Name);
        Assert.Equal(Zawgyi, Ui.Cell(excel, 1, 1).Value2);
        Assert.Equal(Zawgyi, Ui.Cell(excel, 2, 4).Value2);
        Assert.Equal("Calibri", Ui.Cell(excel, 2, 4).Font.Name);
    }

    [Fact]
    public void ConvertWholeConvertsAUsedRangeThatDoesNotStartAtA1()
    {
        // The assertions expect text at C2 and D3 and a number at D2, so the used range starts at
        // C2 and not at A1.
        var excel = Ui.Sheet("", "\t\t" + Zawgyi, "\t\t\tေက်ာင္း");
        Ui.Cell(excel, 2, 4).Value2 = 5.0;

        Ui.Drive(new ThisAddIn(excel).ConvertWhole, PickZawgyiAndConvert);

        Assert.Equal("မြန်မာ", Ui.Cell(excel, 2, 3).Value2);
        Assert.Equal("ကျောင်း", Ui.Cell(excel, 3, 4).Value2);
        Assert.Equal(5.0, Ui.Cell(excel, 2, 4).Value2);
        Assert.Equal("Myanmar3", ((Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet).UsedRange.Font.Name);
    }

    [Fact]
    public void ConvertWithNoFontPickedConvertsNothing()
    {
        var excel = Ui.Sheet(Zawgyi);

        var messages = Ui.Drive(new ThisAddIn(excel).ConvertSelected, dialog => Ui.Click(dialog, "buttonX1"));

        Assert.Equal(new[] { "Please Select Font Type to be converted!" }, messages);
        Assert.Equal(Zawgyi, Ui.Cell(excel, 1, 1).Value2);
    }
}
