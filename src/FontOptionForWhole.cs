using System;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    /// <summary>
    /// The Convert Option dialog of FontOptionForSelected, converting the active sheet's whole used
    /// range instead of the selection.
    /// </summary>
    public class FontOptionForWhole : FontOptionForSelected
    {
        public FontOptionForWhole(Object officeApp)
            : base(officeApp)
        {
        }

        protected override void convert(Microsoft.Office.Interop.Excel.Application excelApp, UniConversion.Converter.ConvertOption option)
        {
            FontConverter.ConvertForWhole(excelApp, option);
        }
    }
}
