using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RenteRio.Essentials
{
    public static class Tools
    {
        /// <summary>
        /// Every text found between a start and the next end marker, e.g. "{A} x {B_5}" gives "A"
        /// and "B_5". A start with no end after it is ignored.
        /// </summary>
        public static List<string> GetListStringBetween(string text, string start, string end)
        {
            var list = new List<string>();
            int from = 0;
            while (text != null)
            {
                int s = text.IndexOf(start, from, StringComparison.Ordinal);
                if (s < 0) break;
                s += start.Length;
                int e = text.IndexOf(end, s, StringComparison.Ordinal);
                if (e < 0) break;
                list.Add(text.Substring(s, e - s));
                from = e + end.Length;
            }
            return list;
        }

        /// <summary>
        /// Cuts the text into pieces of at most the given length; an empty or null text gives none.
        /// </summary>
        public static IEnumerable<string> SplitStringOnLength(string text, int length)
        {
            if (string.IsNullOrEmpty(text)) yield break;
            for (int i = 0; i < text.Length; i += length)
                yield return text.Substring(i, Math.Min(length, text.Length - i));
        }

        /// <summary>
        /// Appends each line of the text, indented by the given level (two spaces a level).
        /// </summary>
        public static void IndentLine(StringBuilder sb, string text, int level)
        {
            var indent = new string(' ', level * 2);
            foreach (var line in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
                sb.Append(indent).AppendLine(line);
        }

        /// <summary>
        /// The digits in reverse order two at a time, pairs counted from the right: a date YYMMDD
        /// becomes DDMMYY, e.g. 240228 gives 280224; the sign is kept.
        /// </summary>
        public static int ReverseInteger(int number)
        {
            int sign = Math.Sign(number), rest = Math.Abs(number), reversed = 0;
            while (rest > 0)
            {
                reversed = reversed * 100 + rest % 100;
                rest /= 100;
            }
            return sign * reversed;
        }

        static readonly string[] Units = { "zero", "unu", "doi", "trei", "patru", "cinci", "sase", "sapte", "opt", "noua" };
        static readonly string[] Teens = { "zece", "unsprezece", "doisprezece", "treisprezece", "paisprezece", "cincisprezece", "saisprezece", "saptesprezece", "optsprezece", "nouasprezece" };
        static readonly string[] Tens = { "", "", "douazeci", "treizeci", "patruzeci", "cincizeci", "saizeci", "saptezeci", "optzeci", "nouazeci" };

        /// <summary>
        /// A sum of money in words, for receipts: in Romanian "o suta douazeci si trei de lei si
        /// cinci bani"; in any other language the amount with two decimals.
        /// </summary>
        public static string TranslateNumber(double number, CultureInfo culture)
        {
            if (culture.TwoLetterISOLanguageName != "ro")
                return number.ToString("N2", culture);
            var cents = (long)Math.Round(Math.Abs(number) * 100, MidpointRounding.AwayFromZero);
            long lei = cents / 100, bani = cents % 100;
            var text = (number < 0 ? "minus " : "") + (lei == 1 ? "un leu" : Words(lei) + (NeedsDe(lei) ? " de lei" : " lei"));
            if (bani > 0)
                text += " si " + (bani == 1 ? "un ban" : Words(bani) + (NeedsDe(bani) ? " de bani" : " bani"));
            return text;
        }

        // Romanian puts "de" between a number and its noun when the last two digits are 00 or 20 and up.
        static bool NeedsDe(long n) => n % 100 == 0 ? n > 0 : n % 100 >= 20;

        static string Words(long n)
        {
            if (n == 0) return Units[0];
            var parts = new List<string>();
            (long Size, string One, string Many)[] groups = { (1000000000, "un miliard", "miliarde"), (1000000, "un milion", "milioane"), (1000, "o mie", "mii") };
            foreach (var g in groups)
            {
                var count = n / g.Size;
                n %= g.Size;
                if (count == 0) continue;
                parts.Add(count == 1 ? g.One : Words(count, true) + (NeedsDe(count) ? " de " : " ") + g.Many);
            }
            if (n > 0) parts.Add(Below1000((int)n, false));
            return string.Join(" ", parts);
        }

        static string Words(long n, bool feminine) => n < 1000 ? Below1000((int)n, feminine) : Words(n);

        static string Below1000(int n, bool feminine)
        {
            var parts = new List<string>();
            int h = n / 100, r = n % 100;
            if (h == 1) parts.Add("o suta");
            else if (h > 1) parts.Add(Unit(h, true) + " sute");
            if (r >= 20) parts.Add(Tens[r / 10] + (r % 10 > 0 ? " si " + Unit(r % 10, feminine) : ""));
            else if (r >= 10) parts.Add(feminine && r == 12 ? "douasprezece" : Teens[r - 10]);
            else if (r > 0) parts.Add(Unit(r, feminine));
            return string.Join(" ", parts);
        }

        static string Unit(int n, bool feminine) => feminine && n == 1 ? "una" : feminine && n == 2 ? "doua" : Units[n];
    }
}
