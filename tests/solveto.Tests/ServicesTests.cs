/*
 * Covers the services menu reached from the home bottom bar and the three pages it opens. Sending
 * an email or calling a number shows up as lines in Device.Handed, which each test checks whole.
 * The lost-and-found call goes through the permissions stub: with its default answer, Granted, the
 * call is made, and after a denial the next tap shows the rationale alert first.
 */
using System;
using solveto.Pages;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xunit;

namespace solveto.Tests
{
    public class ServicesTests
    {
        /// <summary>
        /// Each test starts logged in with the services menu on top.
        /// </summary>
        static Phone AtServices()
        {
            var phone = new Phone().LogIn();
            phone.Tap("boxservices");
            return phone;
        }

        [Theory]
        [InlineData(0, typeof(SserviceinMall))]
        [InlineData(1, typeof(SinformationMall))]
        [InlineData(2, typeof(SlostandFound))]
        public void MenuListsTheThreeServicesAndOpensEach(int row, Type page)
        {
            var phone = AtServices();
            // Rows are checked before the pick, while the menu page is still on top.
            Assert.Equal(new[] { "Services at Oasis Store", "Oasis Store Information", "Lost and Found" }, phone.Rows("servieList"));

            phone.Select("servieList", row);

            Assert.IsType(page, phone.Top);
        }

        [Fact]
        public void ServicesInTheStoreShowsItsTwoSections()
        {
            var phone = AtServices();
            phone.Select("servieList", 0);

            // The store services page uses the name servieList for its own list, so Rows now reads
            // that page's two sections.
            var rows = phone.Rows("servieList");
            Assert.Equal(2, rows.Length);
            // Only the start is checked: each row also joins its other labels after the heading.
            Assert.StartsWith("At your Service | ", rows[0]);
            Assert.StartsWith("For your convenience | ", rows[1]);
        }

        [Fact]
        public void StoreInformationShowsAddressPhoneAndEmailAndTappingTheEmailSendsOne()
        {
            var phone = AtServices();
            phone.Select("servieList", 1);
            Assert.Equal("12.345678, 45.678901", phone.Find<Label>("lblMallAddress").Text);
            Assert.Equal("0123456789", phone.Find<Label>("lblMallphone").Text);
            Assert.Equal("info@mall.example", phone.Find<Label>("lblMallEmail").Text);

            // Tapping the email label's recognizer hands an email line for the shown address to
            // the device.
            phone.Tap("btnemail");

            Assert.Equal(new[] { "email: info@mall.example" }, Device.Handed);
        }

        [Fact]
        public void TappingTheStorePhoneNumberCallsIt()
        {
            var phone = AtServices();
            phone.Select("servieList", 1);

            // The call goes to the same number the page shows.
            phone.Tap("btnphone");

            Assert.Equal(new[] { "call: 0123456789" }, Device.Handed);
        }

        [Fact]
        public void LostAndFoundCallsOnceThePhonePermissionIsGranted()
        {
            var phone = AtServices();
            phone.Select("servieList", 2);

            // The stub's user grants by default, so the first tap calls at once, to a number other
            // than the store's.
            phone.Tap("btnLandF");

            Assert.Equal(new[] { "call: +15555550100" }, Device.Handed);
        }

        [Fact]
        public void LostAndFoundRefusedAlertsItCannotContinueAndGivesTheRationaleNextTime()
        {
            var phone = AtServices();
            phone.Select("servieList", 2);
            // Set after the page opens but before the tap; the stub gives this answer to each
            // request until it is changed.
            CrossPermissions.Current.UserAnswer = PermissionStatus.Denied;

            phone.Tap("btnLandF");
            // On the first refusal no status is stored yet, so the stub asks for no rationale and
            // only the can-not-continue alert appears.
            Assert.Equal(new[] { "alert: Phone | Can not continue, try again. | OK" }, Device.Handed);

            Device.Handed.Clear();
            phone.Tap("btnLandF");
            // Once Denied is stored, the stub reports that a rationale is due, so the second tap
            // shows the rationale alert, asks again, is refused again and alerts once more, in
            // that order.
            Assert.Equal(new[] { "alert: Need Phone | Gunna need that Phone | OK", "alert: Phone | Can not continue, try again. | OK" }, Device.Handed);
        }
    }
}
