/*
 * Checks that each ribbon action opens the dialog type paired with it.
 */
using System;
using UnicodeUtilitiesAddinForMsExcel2007;
using Xunit;

public class StartTests
{
    [Fact]
    public void EachRibbonButtonOpensItsOwnDialog()
    {
        var addIn = new ThisAddIn(Ui.Sheet("x"));
        var buttons = new Tuple<Action, Type>[] {
            Tuple.Create<Action, Type>(addIn.ConvertSelected, typeof(FontOptionForSelected)),
            Tuple.Create<Action, Type>(addIn.ConvertWhole, typeof(FontOptionForWhole)),
            Tuple.Create<Action, Type>(addIn.Search, typeof(SearchDialog)),
            Tuple.Create<Action, Type>(addIn.Sort, typeof(SortOption)),
        };
        foreach (var button in buttons)
        {
            // This is reset for each button, so a dialog that never opens leaves null and fails
            // the check instead of keeping the previous type.
            Type opened = null;
            Ui.Drive(button.Item1, form => opened = form.GetType());
            Assert.Equal(button.Item2, opened);
        }
    }
}
