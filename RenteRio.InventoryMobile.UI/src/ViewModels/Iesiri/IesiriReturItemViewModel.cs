/*
 * Holds one row of a return entry: a SimbolGestiune string, the quantity to reverse
 * (QuantityStorno) and a flag marking the row edited most recently. Every setter goes through
 * SetObservedProperty, so bound views see each change, and each instance gets its own Guid when it
 * is constructed.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using RenteRio.Essentials.MVVM.Base;
using System;
using Xamarin.Forms;
using RenteRio.Essentials;
using RenteRio.Essentials.Commands;
using RenteRio.InventoryMobile.Core;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.Mobitools.ApiClient.Abstractions;

namespace RenteRio.InventoryMobile.UI.ViewModels.Iesiri
{
    public class IesiriReturItemViewModel : BaseViewModel
    {
        public Guid Id { get; private set; } = Guid.NewGuid();

        private string _simbolGestiune;
        private decimal _quantityStorno;
        private bool _IsLastEditedItem;

        public string SimbolGestiune { get => _simbolGestiune; set => SetObservedProperty(ref _simbolGestiune, value); }
        public decimal QuantityStorno { get => _quantityStorno; set => SetObservedProperty(ref _quantityStorno, value); }
        public bool IsLastEditedItem { get => _IsLastEditedItem; set => SetObservedProperty(ref _IsLastEditedItem, value); }
    }
}
