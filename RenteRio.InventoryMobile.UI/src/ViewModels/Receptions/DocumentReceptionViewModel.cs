using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RenteRio.Essentials.Commands;
using RenteRio.InventoryMobile.Core.Services.Responses.Receptions;
using RenteRio.XamarinForms;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.UI.ViewModels.Receptions
{
    /// <summary>
    /// One unprocessed reception document in the receptions list. Opening one of its receptions
    /// sends "Reception" with the reception and the warehouse symbol; finishing it sends
    /// "ReceptionStatusChanged" with the document's code.
    /// </summary>
    public class DocumentReceptionViewModel : BaseSwipeModel
    {
        private readonly string _simbolGestiune;

        public DocumentReceptionViewModel(DocumentReceptionsContract document, string simbolGestiune)
        {
            _simbolGestiune = simbolGestiune;
            CodIntrare = document.CodIntrare;
            TipDoc = document.TipDoc.ToString();
            NrDoc = document.NrDoc;
            DataDoc = document.DataDoc;
            Stadiu = document.StadiuWMS.ToString();
            Furnizor = document.Furnizor;
            Sediu = document.Sediu;
            Receptions = document.Receptions ?? new List<ReceptionContract>();

            OpenCommand = new BaseCommand(ExecuteOpenCommand);
            FinalizeCommand = new BaseCommand(obj =>
            {
                SwipePanelOpened = false;
                MessagingCenter.Send(this, "ReceptionStatusChanged", CodIntrare);
            });
        }

        public ICommand OpenCommand { get; private set; }
        public ICommand FinalizeCommand { get; private set; }

        public int CodIntrare { get; }
        public string TipDoc { get; }
        public long NrDoc { get; }
        public DateTime DataDoc { get; }
        public string Stadiu { get; }
        public string Furnizor { get; }
        public string Sediu { get; }
        public List<ReceptionContract> Receptions { get; }

        public string Descriere => $"{TipDoc} {NrDoc} din {DataDoc:dd.MM.yyyy}";

        public string Nir => string.Join(", ", Receptions.Select(x => $"NIR {x.NrNir}"));

        /// <summary>
        /// Opens the given reception, or the document's first one.
        /// </summary>
        private void ExecuteOpenCommand(object obj)
        {
            var reception = obj as ReceptionContract ?? Receptions.FirstOrDefault();
            if (reception == null)
                return;

            MessagingCenter.Send<DocumentReceptionViewModel, (ReceptionContract reception, string symbol)>(this, "Reception", (reception, _simbolGestiune));
        }

        /// <summary>
        /// The text the receptions search looks in.
        /// </summary>
        public override string ToString()
        {
            return $"{Descriere} {Furnizor} {Sediu} {Nir}";
        }
    }
}
