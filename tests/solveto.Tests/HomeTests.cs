/*
 * Drives the home page reached after a successful login: the Directory and Offers tabs, the route
 * link to the store, the More item and the bottom bar. Each test starts a new Phone, which clears
 * Device.Handed, so the handed lines a test checks come only from its own taps.
 */
using solveto.Pages;
using Xam.Plugin.TabView;
using Xamarin.Forms;
using Xunit;

namespace solveto.Tests
{
    public class HomeTests
    {
        [Fact]
        public void DirectoryTabShowsTheFourDepartments()
        {
            var phone = new Phone().LogIn();

            Assert.Equal("Directory", phone.Find<TabItem>("Directory").HeaderText);
            // Rows joins each row's label texts with " | ", so a row with one label gives just the
            // department name.
            Assert.Equal(new[] { "Grocery", "Bakery", "Fresh Products", "Delicatessen" }, phone.Rows("LvDirectory"));
        }

        [Fact]
        public void PickingATabShowsItAndSwapsTheHeadersColours()
        {
            var phone = new Phone().LogIn();
            var tabs = phone.Find<TabViewControl>("TabViewControl");

            // Setting the index stands in for the user picking Offers; the page is expected to
            // colour the picked header black and the other light gray.
            tabs.SelectedTabIndex = 1;
            Assert.Equal(new[] { Color.LightGray, Color.Black }, new[] { phone.Find<TabItem>("Directory").HeaderTextColor, phone.Find<TabItem>("Offers").HeaderTextColor });
            Assert.Equal("Offers", phone.Find<TabItem>("Offers").HeaderText);
            // Each offer row joins four labels, title, start date, "To" and end date, in the order
            // they sit in the cell.
            Assert.Equal(new[] { "Offers Details | 23 Feb 19 | To | 28 Feb 19", "Offers Details | 22 Feb 19 | To | 22 Feb 19" }, phone.Rows("LvOffers"));

            // Going back to index 0 checks that the colours swap back each time, not only on the
            // first change.
            tabs.SelectedTabIndex = 0;
            Assert.Equal(new[] { Color.Black, Color.LightGray }, new[] { phone.Find<TabItem>("Directory").HeaderTextColor, phone.Find<TabItem>("Offers").HeaderTextColor });
        }

        [Fact]
        public void RouteToStoreOpensTheAndroidMapsAddress()
        {
            var phone = new Phone().LogIn();

            phone.Tap("boxroutToMall");

            // The route box hands the device a maps link and shows nothing, so the single open
            // line is its only trace.
            Assert.Equal(new[] { "open: https://www.google.com/maps/place/24.705835,46.688175" }, Device.Handed);
        }

        [Fact]
        public void MoreAlertsThatItIsComingSoon()
        {
            var phone = new Phone().LogIn();

            phone.Tap("boxlocation");

            Assert.Equal(new[] { "alert: Alert | More is coming soon | OK" }, Device.Handed);
            // The alert leaves navigation as it was: HomePage stays on top.
            Assert.IsType<HomePage>(phone.Top);
        }

        [Fact]
        public void BottomBarLeadsHomeToServicesAndToSearchFromAnotherPage()
        {
            var phone = new Phone().LogIn();
            phone.Tap("boxservices");
            phone.Select("servieList", 1);

            // From a service page reached through the menu, the home box must bring HomePage to
            // the top.
            phone.Tap("boxhome");
            Assert.IsType<HomePage>(phone.Top);
            // PopAsync removes the page just reached, so the next bottom-bar tap is made from
            // whichever page lies beneath it.
            phone.Navigation.PopAsync();
            phone.Tap("boxservices");
            Assert.IsType<Services>(phone.Top);
            phone.Navigation.PopAsync();
            phone.Tap("boxSerach");
            Assert.IsType<showRoomList>(phone.Top);
        }
    }
}
