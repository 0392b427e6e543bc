/*
 * Holds the result of a login: either the signed-in user, the password given and the group's
 * permission list, or an error code and message passed to the base constructor. Can checks a
 * permission by its numeric id and treats a missing entry as denied.
 */
using RenteRio.Network.Models;
using RenteRio.WinMENTOR.API.Models.Security;
using System.Linq;

namespace RenteRio.InventoryMobile.Core.Models
{
    public class AuthenticatedUser : BaseResponse
    {
        public User User { get; private set; }
        public string UserPassword { get; private set; }
        private UserGroupPermissions _permissions { get; set; }


        public AuthenticatedUser(User user, string userPassword, UserGroupPermissions permissions)
        {
            User = user;
            _permissions = permissions;

            UserPassword = userPassword;
        }

        public bool Can(Permission permission)
        {
            // Can(Permission.WMS_Retur) looks for IdPermission 251. Only the first matching entry
            // counts, and no match yields false.
            return (_permissions.Permissions.Where(x => x.IdPermission == (int)permission).FirstOrDefault()?.HasPermission) ?? false;
        }

        public AuthenticatedUser(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }

        /// <summary>
        /// Each value is the id compared with IdPermission in Can. The ids are grouped by module
        /// rather than in numeric order.
        /// </summary>
        public enum Permission
        {
            SFA = 236,
            SFA_BarCode_AllowQuantitySpecification = 238,
            SFA_ComenziClienti = 241,
            SFA_Incasari = 242,
            NOM_AdaugarePartener = 245,
            NOM_ModificarePartener = 246,

            WMS = 234,
            WMS_Receptii_VizualizareCantitatiReceptionate = 235,
            WMS_BarCode_AllowQuantitySpecification = 237,
            WMS_Delivery_OutDocument_AllowManualQuantitySpecification = 239,
            WMS_CanViewInternalExternalCodes = 240,
            WMS_VizualizarePreturiValoriInProductie = 248,
            WMS_Receptii = 249,
            WMS_Livrari = 250,
            WMS_Retur = 251,
            WMS_Inventare = 252,
            WMS_TransferIntreGestiuni = 253,
            WMS_BonuriDeConsum = 254,
            WMS_ListareEtichete = 255,
            
            WMS_NoteDePredare = 256

        }
    }
}
