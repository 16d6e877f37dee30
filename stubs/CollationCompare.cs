// Stand-in for CollationClassLibrary, which cannot be had here: it hands the comparison of two
// words on to ICU's Myanmar collator, through the icu.net package and the system's libicu.
using Icu;
using Icu.Collation;

namespace CollationClassLibrary
{
    public static class CollationCompare
    {
        static readonly Collator myanmar = CreateCollator();

        static Collator CreateCollator()
        {
            Wrapper.Init();
            return Collator.Create("my");
        }

        /// <summary>Negative when a sorts before b, zero when equal, positive when after.</summary>
        public static int CompareTwoString(string a, string b)
        {
            return myanmar.Compare(a, b);
        }
    }
}
