/*
 * Checks which language the app shows. A saved language button choice decides over the device's UI
 * culture, a culture that is neither English nor Arabic falls back to English, and Arabic also
 * flips the back arrow and the flow direction.
 */
using Xamarin.Forms;
using Xunit;

namespace solveto.Tests
{
    public class LanguageTests
    {
        [Theory]
        [InlineData("en-US", "ar", "البقالة")]
        [InlineData("ar-SA", "en", "Grocery")]
        public void LanguageButtonWinsOverTheDevicesLanguage(string culture, string languageBtn, string firstDepartment)
        {
            // For example, an en-US device with the button set to "ar" must list the first
            // department in Arabic, so the saved choice wins.
            var phone = new Phone(culture, languageBtn).LogIn();

            Assert.Equal(firstDepartment, phone.Rows("LvDirectory")[0]);
        }

        [Fact]
        public void NeitherEnglishNorArabicGivesEnglish()
        {
            var phone = new Phone("fr-FR").LogIn();

            Assert.Equal("Grocery", phone.Rows("LvDirectory")[0]);
        }

        [Fact]
        public void ArabicGivesArabicListsTheRightArrowAndRightToLeft()
        {
            var phone = new Phone("ar-SA").LogIn();
            phone.Select("LvDirectory", 1);

            Assert.Equal("المخبز", phone.Find<Label>("showType").Text);
            Assert.Equal(new[] { "خبز", "كروسان", "كيك" }, phone.Rows("LVshowrooms"));
            // In right-to-left the back button uses the right-pointing file image.
            Assert.Equal("right.png", ((FileImageSource)phone.Find<Image>("Btnback").Source).File);
            Assert.Equal(FlowDirection.RightToLeft, phone.Top.FlowDirection);
        }
    }
}
