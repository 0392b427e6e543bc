/*
 * Loads a fixed set of on/off feature flags from the server's settings service into static
 * properties and announces the change. Initialize fetches each flag in turn through CheckFeature,
 * which turns one setting into a bool or throws. The first failure stops the sequence and comes
 * back as a failed BaseResponse instead of an exception. Flags hold false until Initialize assigns
 * them, and their private setters mean only this class changes them. On success a FeaturesChanged
 * message is sent so subscribers can re-read the values.
 */
using System;
using System.Threading.Tasks;
using RenteRio.InventoryMobile.Core.RestAPI;
using RenteRio.Network;
using RenteRio.Network.Models;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace RenteRio.InventoryMobile.Core.DataAccessLayer
{
    public static class Features
    {
        public static bool MobileOrdersUseClientCallSystem
        {
            get;
            private set;
        } = false;

        public static bool MobileOrdersUseWarehouse
        {
            get;
            private set;
        } = false;
        
        public static bool MobileUseInventory
        {
            get;
            private set;
        } = false;
        
        public static bool MobileUseTransfers
        {
            get;
            private set;
        } = false;

        public static bool MobileBonuriDeConsum
        {
            get;
            private set;
        } = false;
        
        public static bool MobileNoteDePredare
        {
            get;
            private set;
        } = false;

        public static bool MobileDelivery
        {
            get;
            private set;
        } = false;
        
        public static bool Receptions { get; private set; } = false;
        
        public static bool MobileUseInfoArticleExtra  {
            get;
            private set;
        } = false;

        public static bool SFACashing
        {
            get;
            private set;
        } = false;

        public static bool SFAOrders
        {
            get;
            private set;
        } = false;

        public static bool LabelPrinting
        {
            get;
            private set;
        } = false;
        
        public static bool PrintLabelsDelivery
        {
            get;
            private set;
        } = false;
        
        public static bool PrintLabelsArticles
        {
            get;
            private set;
        } = false;
        
        /// <summary>
        /// Fetches one setting by name and reads it as a flag: true only when its NumericValue is
        /// exactly 1, so 0, 2 or a missing SystemSetting all give false. A failed HTTP status or an
        /// unsuccessful Data payload becomes an exception carrying the server's message, which
        /// Initialize catches.
        /// </summary>
        private static async Task<bool> CheckFeature(string featureName)
        {
           
            var settingsResult = await MobileRestApi.Instance.HttpMainService().GetSetting(featureName);

            if (!settingsResult.IsSuccessStatusCode)
            {
                throw new Exception(settingsResult.StatusMessage);
            }

            if (!settingsResult.Data.Success)
            {
                throw new Exception(settingsResult.Data.ErrorMessage);
            }
            
            
            return settingsResult?.Data?.SystemSetting?.NumericValue == 1;
            
           

        }

        public async static Task<BaseResponse> Initialize()
        {
            // Flags are awaited one after another. If one throws, the flags already assigned keep
            // their new values, the rest keep their previous values, and no FeaturesChanged
            // message is sent.
            try
            {
                MobileOrdersUseClientCallSystem = await CheckFeature("MobileOrdersUseClientCallSystem");
                MobileOrdersUseWarehouse = await CheckFeature("MobileOrdersUseWarehouse");
                MobileUseInventory = await CheckFeature("MobileUseInventory");
                MobileUseInfoArticleExtra = await CheckFeature("MobileUseInfoArticleExtra");
                SFACashing = await CheckFeature("SFACashing");
                SFAOrders = await CheckFeature("SFAOrders");
                Receptions = await CheckFeature("Receptions");
                MobileDelivery = await CheckFeature("MobileDelivery");
                LabelPrinting = await CheckFeature("LabelPrinting");
                MobileUseTransfers = await CheckFeature("MobileUseTransfers");
                MobileBonuriDeConsum = await CheckFeature("MobileBonuriDeConsum");
                MobileNoteDePredare = await CheckFeature("MobileNoteDePredare");
                PrintLabelsDelivery = await CheckFeature("PrintLabelsDelivery");
                PrintLabelsArticles = await CheckFeature("PrintLabelsArticles");
                
                // Sent only after every flag has been assigned, with Application.Current as
                // sender, so the notification always follows a complete refresh.
                Xamarin.Forms.MessagingCenter.Send(Application.Current, "FeaturesChanged");

                return new BaseResponse
                {
                    
                };
            }
            catch (Exception ex)
            {
                // ErrorCode -1 together with the exception's message marks a failed refresh, so
                // callers check Success rather than catch an exception.
                return new BaseResponse
                {
                    ErrorCode = -1,
                    Success = false,
                    ErrorMessage = ex.Message
                };
            }
        }
    }
}
