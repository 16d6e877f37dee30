using System;


namespace UnicodeUtilitiesAddinForMsExcel2007
{
    /// <summary>
    /// Text search used by SearchInExcel.findNext.
    /// </summary>
    class Searching
    {
        /// <summary>
        /// Returns the position of pattern in text from startIndex, compared ordinally, or -1.
        /// </summary>
        public static int Search(String text, String pattern, int startIndex)
        {
            return text.IndexOf(pattern, startIndex, StringComparison.Ordinal);
        }
    }
}
