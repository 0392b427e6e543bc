/*
 * Lets the user pick a database connection from the shared DataSource instance, filtering by
 * case-insensitive substring on ConnectionName and preselecting the current connection.
 */
using RenteRio.InventoryMobile.Core.DataManager;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DatabaseConnectionsDialog
	{
		/// <summary>
		/// The picked item, typed.
		/// </summary>
		public new Core.Contracts.Connection SelectedItem { get => (Core.Contracts.Connection)base.SelectedItem; set => base.SelectedItem = value; }

		public DatabaseConnectionsDialog() : base(XamarinForms.DialogIcon.Select, "Selectați o conexiune")
		{
			InitializeComponent();
			// An empty query assigns the full DatabaseConnections list.
			OnSearch("");

			// Marks the connection already in use as the initial selection.
			SelectedItem = DataSource.Instance.CurrentDatabaseConnection;
		}

		public override void OnSearch(string text)
		{
			if (string.IsNullOrWhiteSpace(text))
			{
				ItemsSource = DataSource.Instance.DatabaseConnections;
				return;
			}

			// Upper-cases both sides, so "prod" matches "PRODUCTION".
			ItemsSource = DataSource.Instance.DatabaseConnections.Where(x => x.ConnectionName.ToUpper().Contains(text.ToUpper()));
		}
	}
}
