/*
 * A BonDeConsum in full: the inherited header fields plus its list of item lines.
 */
using System.Collections.Generic;

namespace RenteRio.WinMENTOR.Sdk.Entities.Iesiri
{
    public class BonDeConsum : BonDeConsumHeader
    {
        public List<BonDeConsumItem> Items { get; set; }
    }
}
