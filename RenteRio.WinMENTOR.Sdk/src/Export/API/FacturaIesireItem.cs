/*
 * One invoice item line, rendered as Item_N=code;unit;quantity;price with decimals always using
 * '.' as separator.
 */
namespace RenteRio.WinMENTOR.Sdk.Export.API
{
    public class FacturaIesireItem
    {
        public int Index { get; }
        public string CodArticol { get; }
        public string UM { get; }
        public decimal Cantitate { get; }
        public decimal Pret { get; }

        public FacturaIesireItem(int index, string codArticol, string um, decimal cantitate, decimal pret)
        {
            this.CodArticol = codArticol;
            this.UM = um;
            this.Cantitate = cantitate;
            this.Pret = pret;
            this.Index = index;
        }

        public override string ToString()
        {
            // No trailing ';'. Index 1, "A1", "BUC", 2.5 and 10 give Item_1=A1;BUC;2.5;10 even
            // when the current culture writes 2,5.
            return string.Format("Item_{0}={1};{2};{3};{4}", this.Index, this.CodArticol, this.UM, this.Cantitate.ToString().Replace(",", "."), this.Pret.ToString().Replace(",", "."));
        }
    }
}
