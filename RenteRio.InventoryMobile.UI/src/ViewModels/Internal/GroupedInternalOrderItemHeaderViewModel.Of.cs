using System;
using System.Collections.Generic;
using System.Windows.Input;
using RenteRio.Essentials.Commands;

namespace RenteRio.InventoryMobile.UI.ViewModels.Internal;

/// <summary>
/// The lines of one internal order under its header, for a grouped list of warehouse or production
/// order lines.
/// </summary>
public class GroupedInternalOrderItemHeaderViewModel<T> : List<T> where T : InternalOrderItemWithHeaderSelectedViewModel
{
    public ICommand SelectAllCommand { get; set; }

    public int CodComanda { get; set; }

    public DateTime DataDocument { get; set; }

    public string SerieDocument { get; set; }

    public long NumarDocument { get; set; }

    public string Note { get; set; }

    public string SimbolMoneda { get; set; }

    public GroupedInternalOrderItemHeaderViewModel()
    {
        SelectAllCommand = new BaseCommand(ExecuteSelectAllCommand);
    }

    private bool _allSelected;

    /// <summary>
    /// Selects all lines of the order, or clears them all on the next press.
    /// </summary>
    private void ExecuteSelectAllCommand(object obj)
    {
        _allSelected = !_allSelected;
        foreach (var item in this)
        {
            item.Selected = _allSelected;
        }
    }
}
