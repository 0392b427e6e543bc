using RenteRio.BarcodeDecoder.Models;
using RenteRio.WinMENTOR.API.Models.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RenteRio.WinMENTOR.API.Models.System.Barcodes
{
    /// <summary>
    /// The barcode profiles defined on the server, from which the decoder builds its profiles.
    /// </summary>
    [DataContract]
    public class BarcodeProfilesResponse : BaseResponse
    {
        [DataMember]
        public List<BarcodeProfileContract> Profiles { get; set; }

        public BarcodeProfilesResponse() { }

        public BarcodeProfilesResponse(int errorCode, string errorMessage) : base(errorCode, errorMessage) { }
    }

    /// <summary>
    /// How to recognise one kind of barcode and where each of its fields lies.
    /// </summary>
    [DataContract]
    public class BarcodeProfileContract
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string ProfileName { get; set; }
        [DataMember]
        public string Identifier { get; set; }
        [DataMember]
        public int TotalLength { get; set; }
        [DataMember]
        public ParsingStrategy Strategy { get; set; }
        [DataMember]
        public string Separator { get; set; }
        [DataMember]
        public List<BarcodeSetupContract> ConfigLines { get; set; }
    }

    /// <summary>
    /// One field of a barcode profile: what it holds and where it is.
    /// </summary>
    [DataContract]
    public class BarcodeSetupContract
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public BarcodeAttributeContract Attribute { get; set; }
        [DataMember]
        public int? StartPos { get; set; }
        [DataMember]
        public int? Length { get; set; }
        [DataMember]
        public int? FieldIndex { get; set; }
        [DataMember]
        public string JsonPropertyName { get; set; }
        [DataMember]
        public decimal Multiplier { get; set; }
        [DataMember]
        public string DataFormat { get; set; }
    }

    [DataContract]
    public class BarcodeAttributeContract
    {
        [DataMember]
        public BarcodeAttributeTypes Type { get; set; }
        [DataMember]
        public BarcodeDataType BarcodeDataType { get; set; }
    }
}
