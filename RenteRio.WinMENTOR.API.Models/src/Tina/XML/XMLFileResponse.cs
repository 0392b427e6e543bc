/*
 * Returns a file as raw bytes plus a file name, through the shared response base.
 */
namespace RenteRio.WinMENTOR.API.Models.Tina.XML
{
    using global::System.Runtime.Serialization;

    using RenteRio.WinMENTOR.API.Models.Base;

    public class XMLFileResponse : BaseResponse
    {
        [DataMember]
        public byte[] Item { get; set; }

        [DataMember]
        public string FileName { get; set; }

        public XMLFileResponse()
        {
        }

        /// <summary>
        /// Only Item is set here. FileName stays null until the caller assigns it.
        /// </summary>
        public XMLFileResponse(byte[] item)
        {
            this.Item = item;
        }

        public XMLFileResponse(int errorCode, string errorMessage)
            : base(errorCode, errorMessage)
        {
        }
    }
}
