using solveto.Pages;
using Xamarin.Forms;
using Xunit;

namespace solveto.Tests
{
    public class LoginTests
    {
        [Fact]
        public void RightUserAndPasswordPutHomePageInPlaceOfTheLogin()
        {
            var phone = new Phone().LogIn();

            Assert.IsType<HomePage>(Assert.Single(phone.Navigation.NavigationStack));
            Assert.Empty(Device.Handed);
        }

        [Theory]
        [InlineData("", "112233")]
        [InlineData("admin", "wrong")]
        public void EmptyFieldOrWrongPasswordAlertsAndKeepsTheLogin(string user, string password)
        {
            var phone = new Phone();
            phone.Type("EntUserName", user);
            phone.Type("EntPassword", password);
            phone.Tap("BtnLogin");

            Assert.StartsWith("alert: ", Assert.Single(Device.Handed));
            Assert.IsType<MainPage>(Assert.Single(phone.Navigation.NavigationStack));
        }
    }
}
