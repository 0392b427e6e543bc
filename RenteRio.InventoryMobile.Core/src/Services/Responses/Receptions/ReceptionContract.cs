/*
 * Pairs NrNir and DataNir with an array of ReceptionItemContract lines, which stays null until it
 * is set.
 */
using System;

namespace RenteRio.InventoryMobile.Core.Services.Responses.Receptions
{
	public class ReceptionContract
	{
		public int NrNir { get; set; }

		public DateTime DataNir { get; set; }

		public ReceptionItemContract[] Items { get; set; }
	}
}
