/*
 * Groups the order item view models under the header of one internal order: code, date, series,
 * number, note and currency symbol. It also offers a command that selects or clears every item in
 * the group at once.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.Services;
using RenteRio.WinMENTOR.API.Models.Iesiri.Requests;
using RenteRio.WinMENTOR.API.Models.Iesiri.Responses;
using RenteRio.WinMENTOR.API.Models.Printing;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Internal;

public class GroupedInternalOrderItemHeaderViewModel : List<InternalOrderItemWithHeaderSelectedViewModel>
{
   
    public System.Windows.Input.ICommand SelectAllCommand { get; set; }

    public int CodComanda { get; set; }

    public DateTime DataDocument { get; set; }

    public string SerieDocument { get; set; }

    public long NumarDocument { get; set; }

    public string Note { get; set; }

    public string SimbolMoneda { get; set; }

    public GroupedInternalOrderItemHeaderViewModel()
    {
        SelectAllCommand = new RenteRio.Essentials.Commands.BaseCommand(new Action<object>(ExecuteSelectAllCommand));
    }

    /// <summary>
    /// Flipped on each run rather than read back from the items. The first run selects all items
    /// and the second clears them all, whatever single items were toggled in between.
    /// </summary>
    private bool _allSelected;
    private void ExecuteSelectAllCommand(object obj)
    {
        _allSelected = !_allSelected;
        foreach (InternalOrderItemWithHeaderSelectedViewModel it in this)
        {
            it.Selected = _allSelected;
        }
    }


}
