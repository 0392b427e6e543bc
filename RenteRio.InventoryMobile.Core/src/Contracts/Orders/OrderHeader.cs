/*
 * Describes an order for list display. Its plain fields come from the data source, and the
 * read-only properties turn them into search text, captions, colours and an icon. The colours
 * depend on the order's age in whole calendar days, today's date minus OrderDate's date. They
 * therefore change at midnight without any field changing.
 */
using RenteRio.MVVM.Models;
using RenteRio.XamarinForms;
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.Core.Contracts.Orders
{
    public class OrderHeader : BaseSwipeModel, IBaseModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Stored as 0 to 2, and each Description attribute carries a Romanian label for that
        /// state.
        /// </summary>
        public enum StatusEnum
        {
            [Description("în așteptare")]
            Pending = 0,
            [Description("în lucru")]
            Processing = 1,
            [Description("trimisă în WM")]
            Closed = 2
        }

        public int ID { get; set; }
        public bool IsSelected { get; set; }
        public DateTime OrderDate { get; set; }
        public int NumberDoc { get; set; }
        public int IdUser { get; set; }
        public string UserName { get; set; }
        public int? IdClient { get; set; }
        public string ClientName { get; set; }
        public string FiscalCode { get; set; }
        public string ClientExternalCode { get; set; }
        public string ClientInternalCode { get; set; }
        public string Notes { get; set; }
        public StatusEnum Status { get; set; }
        public decimal Total { get; set; }
        public int RecordsToSend { get; set; }
        public int? PagerNumber { get; set; }
        public bool PagerHandOver { get; set; }

        /// <summary>
        /// Fields are joined with no separator, so a substring match can span two fields. Status
        /// adds its enum name, such as Pending, not its description, and null strings add nothing.
        /// </summary>
        public string SearchString { get => $"{NumberDoc}{UserName}{ClientName}{FiscalCode}{ClientExternalCode}{ClientInternalCode}{Status}"; }
        /// <summary>
        /// The date is always year-month-day whatever the culture, and a null PagerNumber shows as
        /// "-".
        /// </summary>
        public string DescOrder { get => $"Numar: {NumberDoc} din {OrderDate.ToString("yyyy-MM-dd")} ({UserName} - Pager: {(PagerNumber?.ToString() ?? "-")})"; }
        public string DescTotal { get => $"Total: {Total.ToString("0.00")} Lei"; }
        public Color TextColor 
        {
            get
            {
                // Dates only are compared. An order from yesterday gives 1 and keeps black text,
                // while one from two days ago gives 2 and gets white text to sit on the dark
                // background.
                var days = (DateTime.Now.Date - OrderDate.Date).TotalDays;
                if (days > 1)
                {
                    return Color.White;
                }
                else
                {
                    return Color.Black;
                }
            }
        }
        
        public Color BackgroundColor
        {
            get
            {
                var days = (DateTime.Now.Date - OrderDate.Date).TotalDays;
                // Exactly 1 day gets the light orange and more than 1 the dark orange. Today or a
                // future OrderDate gives 0 or less and stays white.
                if (days == 1)
                {
                    return Color.FromHex("#edb879");
                }
                else if (days > 1)
                {
                    return Color.FromHex("#d75325");
                }
                else
                {
                    return Color.White;
                }
            }
        }

        public Color StatusColor
        {
            get
            {
                var days = (DateTime.Now.Date - OrderDate.Date).TotalDays;
                // Pending has its own recent and old colour pair, while Processing and Closed
                // share the other pair. "Old" means more than one day.
                if (Status == StatusEnum.Pending)
                {
                    if (days > 1)
                    {
                        return Color.FromHex("#a1a2ff");
                    }
                    else
                    {
                        return Color.FromHex("#1979a9");
                    }
                }
                else
                {
                    if (days > 1)
                    {
                        return Color.FromHex("#c6fc03");
                    }
                    else
                    {
                        return Color.FromHex("#042f66");
                    }
                }
            }
        }

        public string StatusIcon
        {
            get
            {
                // Only Processing gets the transport icon, and Pending and Closed both show the
                // notes icon.
                if (Status != StatusEnum.Processing)
                {
                    return Fonts.Notes;
                }
                return Fonts.Transport;
            }
        }

        public override string ToString()
        {
            return $"{OrderDate.Date.ToShortDateString()} / {NumberDoc}";
        }
    }
}
