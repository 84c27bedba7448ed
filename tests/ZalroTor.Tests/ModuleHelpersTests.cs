using Xunit;

namespace ZalroTor.Tests
{
    public class ModuleHelpersTests
    {
        [Fact]
        public void RupeesInWordsSpellsTensHundredsThousandsLakhsAndCrores()
        {
            Assert.Null(ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(0));
            Assert.Equal("Seventeen", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(17));
            Assert.Equal("Forty", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(40));
            Assert.Equal("One Hundred Five", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(105));
            Assert.Equal("One Thousand Five Hundred", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(1500));
            Assert.Equal("Two Lakh Fifty Thousand Ninety Nine", ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(250099));
            Assert.Equal("One Crore Twenty Three Lakh Forty Five Thousand Six Hundred Seventy Eight",
                ZalroTor.Module.RupeesInWords.RupeesInWords.GetInWords(12345678));
        }
    }
}
