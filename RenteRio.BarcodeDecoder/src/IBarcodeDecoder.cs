using RenteRio.BarcodeDecoder.Models;

namespace RenteRio.BarcodeDecoder
{
    /// <summary>
    /// Serviciul central pentru decodificarea codurilor de bare.
    /// </summary>
    public interface IBarcodeDecoder
    {
        /// <summary>
        /// Decodează un cod de bare pe baza unui profil specificat.
        /// </summary>
        /// <param name="rawData">Șirul de caractere scanat.</param>
        /// <param name="profile">Profilul (integratorul) cu setările de parsare.</param>
        BarcodeDecodeResult Decode(string rawData, BarcodeProfile profile);
    }
}
