/*
 * Declares the catalogue calls: warehouses, article external and internal codes, article lookups
 * and details, partners, accounting characterizations, article and statistical classes, partner
 * classes, persons, localities and barcode info. Most calls take the company code, reads return
 * typed list responses, and most edits return BaseResponse.
 */
using System.Threading.Tasks;
using RenteRio.Http;
using RenteRio.WinMENTOR.API.Models.Base;
using RenteRio.WinMENTOR.API.Models.Firma.Requests;
using RenteRio.WinMENTOR.API.Models.Firma.Responses;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Parameteres;
using RenteRio.WinMENTOR.API.Models.Nomenclatoare.Responses;

namespace RenteRio.Mobitools.ApiClient.Abstractions
{
    public interface INomenclatoareService
    {
        Task<HttpResponseMessage<GestiuniResponse>> Gestiuni(int codFirma);
        /// <summary>
        /// codExtern defaults to an empty string and cod to null, and the internal-code calls below
        /// follow the same pattern.
        /// </summary>
        Task<HttpResponseMessage<CoduriArticolResponse>> CoduriExterneArticol(int codFirma, string codExtern = "", int? cod = null);
        /// <summary>
        /// Save takes the new code and an optional old code, while delete names the exact code
        /// together with the article's cod.
        /// </summary>
        Task<HttpResponseMessage<BaseResponse>> SaveCodExternArticol(int codFirma, int cod, string newCodExtern, string oldCodExtern = null);
        Task<HttpResponseMessage<BaseResponse>> DeleteCodExternArticol(int codFirma, int cod, string codExtern);
        Task<HttpResponseMessage<CoduriArticolResponse>> CoduriInterneArticol(int codFirma, string codIntern = "", int? cod = null);
        Task<HttpResponseMessage<BaseResponse>> SaveCodInternArticol(int codFirma, int cod, string newCodIntern, string oldCodIntern = null);
        Task<HttpResponseMessage<BaseResponse>> DeleteCodInternArticol(int codFirma, int cod, string codIntern);
        /// <summary>
        /// All four search keys are taken at once: internal code, external code, free text and a
        /// nullable article cod.
        /// </summary>
        Task<HttpResponseMessage<ArticoleBaseInfoResponse>> GetArticlesBaseInfo(int codFirma, int codSubunitate, string codIntern, string codExtern, string searchText, int? cod);
        Task<HttpResponseMessage<ArticoleInfoResponse>> InfoArticole(InfoArticleParam p);
        Task<HttpResponseMessage<ArticoleDetaliateResponse>> ArticoleDetaliate(InfoArticleParam p);
        Task<HttpResponseMessage<ParteneriResponse>> SearchParteneri(int codFirma, string codIntern, string codExtern, string searchText, bool showAddress);
        Task<HttpResponseMessage<AdaugaModificaPartenerResponse>> AdaugaModificaPartener(AdaugaModificaPartenerRequest request);
        Task<HttpResponseMessage<CaracterizariContabileResponse>> GetCaracterizariContabile(int codFirma);
        Task<HttpResponseMessage<ClaseArticoleResponse>> GetClaseArticole(int codFirma);
        Task<HttpResponseMessage<BaseResponse>> ModificareClasaArticol(int codFirma, int codArticol, int codClasa);
        Task<HttpResponseMessage<ClaseStatisticeArticoleResponse>> GetClaseStatisticeArticole(int codFirma);
        Task<HttpResponseMessage<BaseResponse>> ModificaClasaStatisticaArticol(int codFirma, int codArticol, int codClasa);
        Task<HttpResponseMessage<ClaseParteneriResponse>> ClaseParteneri(int codFirma);
        Task<HttpResponseMessage<PersoaneResponse>> Persoane(int codFirma, bool? agent, bool? delegat);
        Task<HttpResponseMessage<InfoCodBareArticolResponse>> InfoCodBareArticol(int codFirma, string barcode);
        Task<HttpResponseMessage<LocalitatiResponse>> Localitati(LocalitatiRequest request);
        /// <summary>
        /// Here the parameters are named companyId and id, rather than codFirma as in the other
        /// calls.
        /// </summary>
        Task<HttpResponseMessage<PartenerResponse>> GetPartener(int companyId, int id);
    }
}
