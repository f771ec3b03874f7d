using Xamarin.Forms;
using Xunit;

namespace solveto.Tests
{
    public class ServicesTests
    {
        [Fact]
        public void TappingTheStorePhoneNumberCallsIt()
        {
            var phone = new Phone().LogIn();
            phone.Tap("boxservices");
            phone.Select("servieList", 1);

            phone.Tap("btnphone");

            Assert.Equal(new[] { "call: 0123456789" }, Device.Handed);
        }
    }
}
