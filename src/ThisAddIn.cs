using System;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    /// <summary>
    /// The add-in as the host loads it, with the host's Excel Application; each ribbon button calls
    /// one method, which opens its dialog through a new ControlForm.
    /// </summary>
    public class ThisAddIn
    {
        private Microsoft.Office.Interop.Excel.Application application;

        public ThisAddIn(Microsoft.Office.Interop.Excel.Application application)
        {
            this.application = application;
        }

        public void ConvertSelected()
        {
            new ControlForm().showConverterForSelectedDialog(application);
        }

        public void ConvertWhole()
        {
            new ControlForm().showConverterForWholeDialog(application);
        }

        public void Search()
        {
            new ControlForm().showSearchDialog(application);
        }

        public void Sort()
        {
            new ControlForm().showSortDialog(application);
        }
    }
}
