/*
 * Writes inventory lines to a text file, one comma-separated row per line with barcode, unit and a
 * quantity rounded to two decimals.
 */
using System;
using System.IO;

namespace RenteRio.WinMENTOR.Sdk.Export
{
	public static class BCS
	{
		public class LiniInventar
		{
			public string BarCode { get; set; }
			public string UM { get; set; }
			public decimal Cantitate { get; set; }
		}

		/// <summary>
		/// Returns true whenever it does not throw. A null array writes nothing and leaves any
		/// existing file untouched.
		/// </summary>
		public static bool Inventar(string FileName, LiniInventar[] liniInventar)
		{
			if (liniInventar != null)
			{
				// Opening the path this way overwrites any existing file.
				using (StreamWriter streamWriter = new StreamWriter(FileName))
				{
					foreach (LiniInventar liniInventar2 in liniInventar)
					{
						// Math.Round on a decimal rounds halves to even, so 3.456 becomes 3.46 and
						// 1.005 becomes 1.00. The four trailing commas leave four empty columns on
						// every row.
						streamWriter.WriteLine(string.Format("{0},{1},{2},,,,", liniInventar2.BarCode, liniInventar2.UM, Math.Round(liniInventar2.Cantitate, 2).ToString().Replace(",", ".")));
					}
					streamWriter.Close();
				}
			}
			return true;
		}
	}
}
