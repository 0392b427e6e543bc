using Newtonsoft.Json;
using RenteRio.WinMENTOR.API.Models.Interne.Responses;
using Xunit;

namespace InventoryMobile.Tests
{
    public class WinMentorModelsTests
    {
        // The model responses are [DataContract]s: the success flag and error of their base must
        // still travel both ways, or every failed call would read as a success.
        [Fact]
        public void DataContractResponseKeepsBaseErrorThroughJson()
        {
            string json = JsonConvert.SerializeObject(new WMComandaInternaHeaderResponse(7, "gestiune blocata"));
            var back = JsonConvert.DeserializeObject<WMComandaInternaHeaderResponse>(json);

            Assert.False(back.Success);
            Assert.Equal(7, back.ErrorCode);
            Assert.Equal("gestiune blocata", back.ErrorMessage);
        }
    }
}
