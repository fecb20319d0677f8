using Xunit;

namespace BizDraw.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void LanguageHolderIsAValue()
        {
            var lang = new ClassLanguage();
            Assert.Null(lang.myFormMain.tabPage1);
        }
    }
}
