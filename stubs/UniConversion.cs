// Stand-in for the UniConversion converter, whose font tables cannot be had here. It converts
// what the published encodings state: Zawgyi (glyphs on the Myanmar block's code points, in visual
// order) and Myanmar1 (the Unicode 4.1 encoding) to Unicode 5.1. Amyanmar, Ava, CE, Myazedi and
// Win-Family have no published table at hand: their text passes through unchanged.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace UniConversion
{
    public class Converter
    {
        public enum ConvertOption { Amyanmar, Ava, CE, Myanmar1, Myazedi, WinFamily, Zawgyi }

        const char Kinzi = '\u1064';

        /// <summary>Zawgyi code point, then the Unicode text it stands for.</summary>
        static readonly string[] zawgyiGlyphs = {
            "\u1033\u102F", "\u1034\u1030", "\u1039\u103A", "\u103A\u103B", "\u107D\u103B",
            "\u103B\u103C", "\u107E\u103C", "\u107F\u103C", "\u1080\u103C", "\u1081\u103C",
            "\u1082\u103C", "\u1083\u103C", "\u1084\u103C", "\u103C\u103D", "\u103D\u103E",
            "\u1087\u103E", "\u1088\u103E\u102F", "\u1089\u103E\u1030", "\u108A\u103D\u103E",
            "\u1094\u1037", "\u1095\u1037", "\u105A\u102B\u103A", "\u1086\u103F", "\u106A\u1009",
            "\u106B\u100A", "\u108F\u1014", "\u1090\u101B", "\u108B\u1064\u102D", "\u108C\u1064\u102E",
            "\u106E\u100D\u1039\u100D", "\u106F\u100D\u1039\u100E", "\u1091\u100F\u1039\u100D",
            "\u1092\u100B\u1039\u100C", "\u1097\u100B\u1039\u100B",
        };

        /// <summary>Zawgyi's stacked (lower) consonants, each followed by its consonant.</summary>
        const string zawgyiStacked = "\u1060\u1000\u1061\u1001\u1062\u1002\u1063\u1003\u1065\u1005"
            + "\u1066\u1006\u1067\u1006\u1068\u1007\u1069\u1008\u106C\u100B\u106D\u100C\u1070\u100F"
            + "\u1071\u1010\u1072\u1010\u1073\u1011\u1074\u1011\u1075\u1012\u1076\u1013\u1077\u1014"
            + "\u1078\u1015\u1079\u1016\u107A\u1017\u107B\u1018\u107C\u1019\u1085\u101C";

        static readonly Dictionary<char, string> zawgyiMap = BuildZawgyiMap();

        static Dictionary<char, string> BuildZawgyiMap()
        {
            var map = new Dictionary<char, string>();
            foreach (string glyph in zawgyiGlyphs)
                map[glyph[0]] = glyph.Substring(1);
            for (int i = 0; i < zawgyiStacked.Length; i += 2)
                map[zawgyiStacked[i]] = "\u1039" + zawgyiStacked[i + 1];
            return map;
        }

        public static string Convert(string text, ConvertOption option)
        {
            if (text == null) return null;
            if (option == ConvertOption.Zawgyi) return FromZawgyi(text);
            if (option == ConvertOption.Myanmar1) return FromMyanmar1(text);
            return text;
        }

        static bool IsConsonant(char c)
        {
            return (c >= '\u1000' && c <= '\u102A') || c == '\u103F';
        }

        static string FromZawgyi(string text)
        {
            var mapped = new StringBuilder();
            foreach (char c in text)
            {
                string unicode;
                mapped.Append(zawgyiMap.TryGetValue(c, out unicode) ? unicode : c.ToString());
            }

            // Zawgyi types ေ and ya-yit before the consonant and kinzi after it; Unicode stores
            // kinzi, consonant, stacked consonants, medials (U+103B to U+103E), then ေ.
            string s = mapped.ToString();
            var result = new StringBuilder();
            int i = 0;
            while (i < s.Length)
            {
                int start = i;
                bool vowelE = false, yaYit = false;
                while (i < s.Length && (s[i] == '\u1031' || s[i] == '\u103C'))
                {
                    if (s[i] == '\u1031') vowelE = true; else yaYit = true;
                    ++i;
                }
                if (i == s.Length || !IsConsonant(s[i]))
                {
                    result.Append(s, start, i - start);
                    if (i < s.Length) result.Append(s[i++]);
                    continue;
                }

                char consonant = s[i++];
                bool kinzi = false;
                var stacked = new StringBuilder();
                var medials = new List<char>();
                if (yaYit) medials.Add('\u103C');
                while (i < s.Length)
                {
                    if (s[i] == Kinzi) { kinzi = true; ++i; }
                    else if (s[i] == '\u1039' && i + 1 < s.Length && IsConsonant(s[i + 1])) { stacked.Append(s, i, 2); i += 2; }
                    else if (s[i] >= '\u103B' && s[i] <= '\u103E') medials.Add(s[i++]);
                    else break;
                }
                medials.Sort();

                if (kinzi) result.Append("\u1004\u103A\u1039");
                result.Append(consonant).Append(stacked).Append(medials.ToArray());
                if (vowelE) result.Append('\u1031');
            }
            return result.ToString().Replace("\u103A\u1037", "\u1037\u103A");
        }

        static string FromMyanmar1(string text)
        {
            text = text.Replace("\u1039\u200C", "\u103A");
            text = Regex.Replace(text, "\u1039([\u101A\u101B\u101D\u101F])",
                m => "\u103B\u103C\u103D\u103E"["\u101A\u101B\u101D\u101F".IndexOf(m.Groups[1].Value[0])].ToString());
            return text.Replace("\u1004\u1039", "\u1004\u103A\u1039");
        }
    }
}
