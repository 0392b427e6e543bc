/*
 * Models a scanned inventory line together with the history of its scans. Quantity and LastScan
 * are not stored. Each read computes them from ScanHistory, so adding a history entry updates both
 * at once. TextColor and BackgroundColor turn the Valid flag into list colours: black on white
 * when valid, white on a red tint otherwise.
 */
using RenteRio.XamarinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.Core.Contracts.Inventar
{
    public class InventoryItemScanHistory
    {
        public int ID { get; set; }
        public DateTime ScanDateTime { get; set; }
        public string UserName { get; set; }
        public int FKeyUser { get; set; }
        public double Quantity { get; set; }
    }

    public class InventoryItem : BaseSwipeModel
    {
        public int ID_InventoriesLines { get; set; }
        public int? FKeyArticlesAdministrations { get; set; }
        public int? FKeyAccountingTypes { get; set; }
        public int? FKeyArticle { get; set; }
        public string ArticleName { get; set; }
        public string ArticlesAdministrationName { get; set; }
        public string AccountingTypeName { get; set; }
        public string BarCode { get; set; }
        public bool Valid { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Max throws InvalidOperationException on an empty ScanHistory, so read this only after at
        /// least one scan entry has been added.
        /// </summary>
        public DateTime LastScan { get => ScanHistory.Max(x => x.ScanDateTime); }
        /// <summary>
        /// Summed on every read, and an empty history gives 0. Scans of 2 and 3.5 give 5.5.
        /// </summary>
        public double Quantity { get => ScanHistory.Sum(x => x.Quantity); }

        public List<InventoryItemScanHistory> ScanHistory { get; } = new List<InventoryItemScanHistory>();

        public Color TextColor
        {
            get
            {
                if (Valid)
                {
                    return Color.Black;
                }
                return Color.White;
            }
        }

        public Color BackgroundColor
        {
            get
            {
                if (Valid)
                {
                    return Color.White;
                }
                return Color.FromHex("FFff7070");
            }
        }

        public override string ToString()
        {
            return ArticleName;
        }
    }
}
