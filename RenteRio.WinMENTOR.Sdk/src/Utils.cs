/*
 * Helpers that convert between calendar months, year_month folder names such as "2023_07", WMLuna
 * values and date ranges, and that check whether a month folder exists under a company path. A
 * month can be given as a year and month, a DateTime, a yyyymm integer or a folder string.
 */
namespace RenteRio.WinMENTOR.Sdk
{
    using RenteRio.WinMENTOR.Sdk.Entities.Firma;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class Utils
    {
        public static string GetWinMENTORDirectoryFromDate(DateTime d) => GetWinMENTORDirectory(d.Year, d.Month);

        /// <summary>
        /// The month is zero-padded, so (2023, 7) gives "2023_07".
        /// </summary>
        public static string GetWinMENTORDirectory(int year, int month) => $"{year}_{month.ToString("00")}";

        /// <summary>
        /// Takes a yyyymm integer: 202307 divided by 100 gives year 2023, and the remainder gives
        /// month 7, producing "2023_07".
        /// </summary>
        public static string GetWinMENTORDirectory(int month)
        {
            int year = month / 100;
            int lunaDirectory = month % 100;

            return $"{year}_{lunaDirectory.ToString("00")}";
        }

        public static List<WMLuna> GetListaLuni(WMLuna LunaStart, WMLuna LunaEnd)
        {
            var res = new List<WMLuna>();

            // Inclusive range: adds LunaStart and each following month until it passes LunaEnd. If
            // LunaStart is after LunaEnd, the list is empty.
            for (var d = LunaStart; d.An < LunaEnd.An || (d.An == LunaEnd.An && d.Luna <= LunaEnd.Luna); d = LunaUrmatoare(d))
                res.Add(d);

            return res;
        }

        /// <summary>
        /// Splits on '_', so "2023_07" gives year 2023 and month 7, and the folder string is kept
        /// as given. Text without '_' or with non-numeric parts throws.
        /// </summary>
        public static WMLuna GetWMLunaFromDirectory(string Directory)
        {
            var tokens = Directory.Split('_');

            var year = Convert.ToInt32(tokens[0]);
            var luna = Convert.ToInt32(tokens[1]);

            return new WMLuna(year, luna, Directory);
        }

        public static WMLuna GetWMLunaFromDate(DateTime d) => new WMLuna(d.Year, d.Month, GetWinMENTORDirectoryFromDate(d));

        /// <summary>
        /// Goes through DateTime.AddMonths, so December rolls over to January of the next year.
        /// </summary>
        public static WMLuna LunaUrmatoare(WMLuna LunaCurenta) => GetWMLunaFromDate(new DateTime(LunaCurenta.An, LunaCurenta.Luna, 1).AddMonths(1));

        public static bool ExistaLunaWM(string firmaPath, int Year, int Month) => Directory.Exists(Path.Combine(firmaPath, GetWinMENTORDirectory(Year, Month)));

        public static bool ExistaLunaWM(string firmaPath, DateTime d) => Directory.Exists(Path.Combine(firmaPath, GetWinMENTORDirectoryFromDate(d)));

        public static bool ExistaLunaWM(string firmaPath, string directory) => Directory.Exists(Path.Combine(firmaPath, directory));

        /// <summary>
        /// For 202302 the range is 1 Feb 2023 00:00:00 to 28 Feb 2023 23:59:59; the end is the last
        /// day plus one day minus one second.
        /// </summary>
        public static (DateTime start, DateTime end) GetDateIntervalFromMonth(int month)
        {
            int year = month / 100;
            int lunaDirectory = month % 100;

            int nrZileLuna = DateTime.DaysInMonth(year, lunaDirectory);

            DateTime lunaStart = new DateTime(year, lunaDirectory, 1);
            DateTime lunaEnd = new DateTime(year, lunaDirectory, nrZileLuna).AddDays(1).AddSeconds(-1);

            return (lunaStart, lunaEnd);
        }
        /// <summary>
        /// Underscores are removed before parsing, so "2023_02" becomes 202302.
        /// </summary>
        public static (DateTime start, DateTime end) GetDateIntervalFromMonth(string month) => GetDateIntervalFromMonth(Convert.ToInt32(month.Replace("_", "")));
    }
}
