/*
 * Covers the login page. The pair admin and 112233 replaces it with HomePage, while an empty field
 * or a wrong password gives an alert and keeps it. The expected password is read from Settings,
 * and the page's texts follow the device's culture.
 */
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

            // Assert.Single shows that MainPage was removed, not only covered: HomePage is the
            // only page on the stack.
            Assert.IsType<HomePage>(Assert.Single(phone.Navigation.NavigationStack));
            // A successful login hands nothing to the device.
            Assert.Empty(Device.Handed);
        }

        [Theory]
        [InlineData("", "112233", "alert: Alert | Please enter your user name and password | OK")]
        [InlineData("admin", "wrong", "alert: Alert | Wrong user name or password | OK")]
        public void EmptyFieldOrWrongPasswordAlertsAndKeepsTheLogin(string user, string password, string alert)
        {
            var phone = new Phone();
            phone.Type("EntUserName", user);
            phone.Type("EntPassword", password);
            phone.Tap("BtnLogin");

            Assert.Equal(alert, Assert.Single(Device.Handed));
            // The login page stays alone on the stack, so a failed attempt pushes nothing.
            Assert.IsType<MainPage>(Assert.Single(phone.Navigation.NavigationStack));
        }

        [Fact]
        public void TheLoginIsTheOneInTheSettings()
        {
            // Settings.Password is static and shared by every test; the finally block puts back
            // the value LogIn types, and since tests run one at a time, no other test sees 445566.
            Settings.Password = "445566";
            try
            {
                // LogIn still types 112233, which must now fail, so the check reads Settings and
                // not a fixed value.
                var phone = new Phone().LogIn();
                Assert.Equal("alert: Alert | Wrong user name or password | OK", Assert.Single(Device.Handed));

                phone.Type("EntPassword", "445566");
                phone.Tap("BtnLogin");
                Assert.IsType<HomePage>(Assert.Single(phone.Navigation.NavigationStack));
            }
            finally
            {
                Settings.Password = "112233";
            }
        }

        [Theory]
        [InlineData("en-US", "Login", "username", "password")]
        [InlineData("ar-SA", "تسجيل الدخول", "اسم المستخدم", "كلمة المرور")]
        public void LoginTextsComeFromTheResourcesInTheDevicesLanguage(string culture, string login, string user, string password)
        {
            // No login here: the texts are read straight from the login page, built under the
            // given culture.
            var phone = new Phone(culture);

            Assert.Equal(login, phone.Find<Button>("BtnLogin").Text);
            Assert.Equal(user, phone.Find<Entry>("EntUserName").Placeholder);
            Assert.Equal(password, phone.Find<Entry>("EntPassword").Placeholder);
        }
    }
}
