using RenteRio.Essentials;

using System;

namespace RenteRio.InventoryMobile.Core.Services.CustomServices.TALNORIO
{
    public static class Utils
    {
        /// <summary>
        /// Returns null when the serial is null, shorter than six characters, or its first six
        /// characters do not form a valid date.
        /// </summary>
        public static DateTime? GetProductionDateFromSerial(string serialNumber)
        {
            // Example:
            // serialNumber = 080920SG730SI1370001A = 8 sept 2020

 if (serialNumber == null)
                return null; if (serialNumber.Length < 6)
                return null;

            // Only the first six characters carry the date; the rest of the serial is ignored.
            serialNumber = serialNumber.Substring(0, 6);

  //First, check if serial number is valid and has digits only			
if (int.TryParse(serialNumber, out int serialNumberNo)) { //Then, reverse the serial and check if date is valid.
 // Going through int drops a leading zero. A five-digit result is padded back to six so "ddMMyy"
 // can match, as with the 080920 example, where the zero would otherwise be lost.
 var reverseNo = Tools.ReverseInteger(serialNumberNo).ToString(); if (reverseNo.Length == 5)
                        reverseNo = "0" + reverseNo;

                    // A two-digit year is resolved by the invariant culture's calendar, so 20
                    // becomes 2020.
                    if (DateTime.TryParseExact(reverseNo,
    "ddMMyy",
     System.Globalization.CultureInfo.InvariantCulture,
     System.Globalization.DateTimeStyles.None,
     out DateTime result))
                        return result;
                    else
                        return null;
                }
                else
                    return null;
        }
    }
}
