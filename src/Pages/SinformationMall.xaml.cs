/*
 * Shows a mall information page whose labels come from localized resources and fixed contact
 * values, and whose tap handlers dial, email, open a map link, show an alert, or push other pages.
 * The project index given to the constructor is kept in Pselected and passed to each pushed page,
 * so pages opened from here get the same selection.
 */
using System;
using Plugin.Messaging;
using solveto.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.Http;
namespace solveto.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SinformationMall : ContentPage
	{
        public int Pselected;
		public SinformationMall (int ProjectSelected)
		{
            this.Pselected = ProjectSelected;
			// Hides the navigation bar while this page is shown inside a NavigationPage.
			this.SetValue(NavigationPage.HasNavigationBarProperty, false);
            FlowDirection = Device.FlowDirection;
            // Must run before the label assignments below, because it creates the named elements
            // they set.
            InitializeComponent ();
            homepage.Text = AppResources.AppResources.homepageTitle;
            MallMappage.Text = AppResources.AppResources.MallMappage;
            Servicespage.Text = AppResources.AppResources.Servicespage;
            serviecsimgTxt.Text = AppResources.AppResources.btninfo;
            BoxSearch.Text = AppResources.AppResources.boxSearch;
            routToMall.Text = AppResources.AppResources.routToMall;

            lblMallAddress.Text = "12.345678, 45.678901";
            lblMallphone.Text = "0123456789";
            lblMallEmail.Text = "info@mall.example";
        }

        private async void Btnphone_Tapped(object sender, EventArgs e)
        {
            var phoneDialer = CrossMessaging.Current.PhoneDialer;

            // The call is placed only if the device reports it can make calls; otherwise the tap
            // does nothing.
            if (phoneDialer.CanMakePhoneCall)
            {
                // The number is read from the label text set in the constructor, so changing that
                // text changes what is dialed.
                phoneDialer.MakePhoneCall(lblMallphone.Text);
            }
        }

        private void Btnemail_Tapped(object sender, EventArgs e)
        {
            var email = CrossMessaging.Current.EmailMessenger;

            // As with the phone button, nothing happens on devices that cannot send email.
            if (email.CanSendEmail)
            {
               
                email.SendEmail("info@mall.example");
            }
        }

        private void Boxservices_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new Services(Pselected));

        }

        private void Boxlocation_Tapped(object sender, EventArgs e)
        {
            var alert = AppResources.AppResources.alertx;
            var message = AppResources.AppResources.messagex;
            var ok = AppResources.AppResources.okx;
            DisplayAlert(alert, message, ok);
        }

        private async void Boxhome_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new HomePage(Pselected));                 

        }

        private void BoxroutToMall_Tapped(object sender, EventArgs e)
        {
            var url = "";

            // Device.OnPlatform runs only the delegate for the current platform, so each platform
            // gets its own map link.
            Device.OnPlatform(
                 iOS: () => { url = "https://goo.gl/maps/exampleMallLink"; },
                 Android: () => { url = "https://www.google.com/maps/place/12.345678,45.678901"; }
             );

            Device.OpenUri(new Uri(url));
        }

        private void BoxSerach_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new showRoomList(Pselected));

        }
    }
}
