/*
 * Exposes company settings as get-only properties that LoadSettings fills for a company code and a
 * subunit code, which may be null. No member here can set them, so LoadSettings is the only way to
 * load them through this interface.
 */
using System.Threading.Tasks;

namespace RenteRio.InventoryMobile.Core.Services
{
    /// <summary>
    /// The company settings the screens read, loaded for the selected company and subunit.
    /// </summary>
    public interface ISettingsFirmaService
    {
        bool UseArticleImage { get; }
        int DefaultTipCodArticole { get; }
        int MobilePersonalizari { get; }
        int MobileLivrariModEditare { get; }
        bool DefaultAdaugarePartenerPersoanaFizica { get; }
        bool SFAOrdersUseCantitateAcceptata { get; }
        /// <summary>
        /// One default scan quantity for each document kind. They are doubles, so a default may be
        /// fractional.
        /// </summary>
        double WMSScanDefaultQuantityReceptie { get; }
        double WMSScanDefaultQuantityDelivery { get; }
        double WMSScanDefaultQuantityNoteDePredare { get; }
        double WMSScanDefaultQuantityBonConsumBaza { get; }
        double WMSScanDefaultQuantityBonConsumAditional { get; }
        double WMSScanDefaultQuantityTransferIntreGestiuni { get; }

        Task LoadSettings(int codFirma, int? codSubunitate);
    }
}
