/*
 * Shows a picker dialog of adjustment motivations loaded from the REST API and filtered by name.
 * The constructor starts the load, the fetched list is kept in source, and each search rebuilds
 * ItemsSource from it.
 */
using RenteRio.InventoryMobile.Core.Contracts;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.XamarinForms;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdjustmentMotivationPage : BasePickerDialog
    {
        /// <summary>
        /// The picked item, typed.
        /// </summary>
        public new AdjustmentMotivation SelectedItem { get => (AdjustmentMotivation)base.SelectedItem; set => base.SelectedItem = value; }

        /// <summary>
        /// Null until the first load succeeds, and OnSearch then sets ItemsSource to null.
        /// </summary>
        private List<AdjustmentMotivation>? source;

        public AdjustmentMotivationPage() : base(
            icon: DialogIcon.AdjustmentMotivation,
            title: "Selectați motivația",
            isBoard: false,
            isBracode: false)
        {
            InitializeComponent();
            // Async void, so the constructor returns before the data arrives.
            RefreshData();
        }

        private async void RefreshData()
        {
            try
            {
                IsBusy = true;
                source = await MobileRestApi.Instance.GetAdjustmentMotivations();
                // An empty search shows the whole loaded list.
                OnSearch("");
            }
            catch(Exception ex)
            {
                // On failure, source keeps its earlier value.
                await App.ExceptionHandler(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override void OnSearch(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                ItemsSource = source;
            }
            else
            {
                // Both sides are upper-cased, so "moti" matches a name "Motivare".
                ItemsSource = source?.Where(x => x.Name.ToUpper().Contains(text.ToUpper()));
            }
        }
    }
}
