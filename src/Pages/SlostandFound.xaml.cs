/*
 * Lost-and-found page: the constructor stores the selected project number, hides the navigation
 * bar, takes the device's flow direction and fills every named label from localized resources. Tap
 * handlers push other pages and pass that number on, show a localized alert, or open a map link
 * chosen per platform. The button handler checks and, if needed, requests phone permission before
 * dialing through the messaging plugin.
 */
using solveto.AppResources;
using Plugin.Messaging;
using Plugin.Permissions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace solveto.Pages
{ [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SlostandFound : ContentPage
    {     public int Pselected;
        /// <summary>
        /// The project number is stored in Pselected so that each page pushed from here receives
        /// the same value.
        /// </summary>
        public SlostandFound(int ProjectSelected)
        {
            Pselected = ProjectSelected;
            NavigationPage.SetHasNavigationBar(this, false);
            FlowDirection = Device.FlowDirection;
            // The named controls set below exist only after InitializeComponent runs, so these
            // assignments must stay after it.
            InitializeComponent();
            homepage.Text = AppResources.AppResources.homepageTitle;
            MallMappage.Text = AppResources.AppResources.MallMappage;
            Servicespage.Text = AppResources.AppResources.Servicespage;
            serviecsimgTxt.Text = AppResources.AppResources.LostandFound;
            lblLandfound.Text = AppResources.AppResources.lblLandfound;
            lblLandfound1.Text = AppResources.AppResources.lblLandfound1;
            btnLandF.Text = AppResources.AppResources.btnLandF;
            BoxSearch.Text = AppResources.AppResources.boxSearch;
            routToMall.Text = AppResources.AppResources.routToMall;
        }
        private void Boxservices_Tapped(object sender, EventArgs e)
        {
            // Each tap pushes a new page and nothing is popped, so repeated taps stack pages.
            Navigation.PushAsync(new Services( Pselected));
        }
        private void Boxlocation_Tapped(object sender, EventArgs e)
        {
            // All three strings come from the localized resources, so the alert follows the app
            // language; no navigation happens.
            string alert = AppResources.AppResources.alertx;
            string message = AppResources.AppResources.messagex;
            string ok = AppResources.AppResources.okx;
            DisplayAlert(alert, message, ok);

        }

        private async void Boxhome_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new HomePage(Pselected));
        }

        private async void BtnLandF_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Only a status other than Granted leads to a request; if the result lacks the
                // Phone key, the status from this check is kept.
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Phone);
                if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    // The rationale alert is awaited, so the system request appears only after the
                    // user closes it.
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Plugin.Permissions.Abstractions.Permission.Phone))
                    {
                        await DisplayAlert("Need Phone", "Gunna need that Phone", "OK");
                    }
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Plugin.Permissions.Abstractions.Permission.Phone });
                    if (results.ContainsKey(Plugin.Permissions.Abstractions.Permission.Phone))
                        status = results[Plugin.Permissions.Abstractions.Permission.Phone];
                }
                // Dialing needs both a granted status and a dialer that reports it can call;
                // otherwise nothing happens here.
                if (status == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    var phoneDialer = CrossMessaging.Current.PhoneDialer;
                    if (phoneDialer.CanMakePhoneCall)
                        phoneDialer.MakePhoneCall("+15555550100");
                }
                else if (status != Plugin.Permissions.Abstractions.PermissionStatus.Unknown)
                {
                    // Unknown status ends silently; other non-granted results, such as Denied,
                    // show this message.
                    await DisplayAlert("Phone", "Can not continue, try again.", "OK");
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the permission or dialer calls ends here with this fixed
                // alert.
                await DisplayAlert("Error", "Phone Permission Not Available...", "OK");
            }
        }
        private void BoxroutToMall_Tapped(object sender, EventArgs e)
        {
            var url = "";
            // The first action runs on iOS, the second on Android; on other platforms neither runs
            // and url keeps its empty value.
            Device.OnPlatform(() => { url = "https://goo.gl/maps/placeholder"; },
                         () => { url = "https://www.google.com/maps/place/0.000000,0.000000"; });
            Device.OpenUri(new Uri(url));

        }
        private void BoxSerach_Tapped(object sender, EventArgs e)
        {
            // The room list gets the same project number.
            Navigation.PushAsync(new showRoomList(Pselected));

        }
    }
}
