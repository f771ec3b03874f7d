/*
 * Code-behind for a services menu page. It fills its labels from localized resource strings, then
 * shows an English or an Arabic set of three menu rows. The saved language setting decides first,
 * then the device culture. Tapping a row or one of the tap boxes opens another page, and most of
 * those pages receive the integer the constructor was given. One box opens an external map link
 * chosen per platform.
 */
using solveto.Model;
using Plugin.Multilingual;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace solveto.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Services : ContentPage
    {
        /// <summary>
        /// Set once in the constructor and passed unchanged to every page this class opens, except
        /// MainPage.
        /// </summary>
        public int Pselected;
        public Data Pselected1;
        public ObservableCollection<ServicesLV> ServiceList;
        /// <summary>
        /// The English and Arabic lists share ids 1–3 and icons and differ only in text and arrow
        /// image. ServieList_ItemSelected dispatches on IdServicesLV, so the ids must stay aligned
        /// between both lists.
        /// </summary>
        public List<ServicesLV> mallnameEn = new List<ServicesLV>
        {
                new ServicesLV{IdServicesLV=1, ServiceName="Services at Oasis Store",ServiceIcon="S1.png",ServiceNext="nextE.png"},
                new ServicesLV{IdServicesLV=2, ServiceName="Oasis Store Information",ServiceIcon="S2.png",ServiceNext="nextE.png"},
                 new ServicesLV{IdServicesLV=3, ServiceName="Lost and Found",ServiceIcon="S3.png",ServiceNext="nextE.png"},
        };
        public List<ServicesLV> mallnameAr = new List<ServicesLV>
        {
                new ServicesLV{IdServicesLV=1, ServiceName="خدمات في متجر الواحة",ServiceIcon="S1.png",ServiceNext="nextA.png"},
                new ServicesLV{IdServicesLV=2, ServiceName="معلومات متجر الواحة",ServiceIcon="S2.png",ServiceNext="nextA.png"},
                 new ServicesLV{IdServicesLV=3, ServiceName="مفقودات و موجودات",ServiceIcon="S3.png",ServiceNext="nextA.png"},
        };

        public Services(int pselected)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            FlowDirection = Device.FlowDirection;
            ServiceList = new ObservableCollection<ServicesLV>();
            // Named XAML elements such as homepage and servieList exist only after
            // InitializeComponent, so the Text and ItemsSource assignments must come after this
            // call.
            InitializeComponent();
            Pselected = pselected;

            homepage.Text = AppResources.AppResources.homepageTitle;
            MallMappage.Text = AppResources.AppResources.MallMappage;
            Servicespage.Text = AppResources.AppResources.Servicespage;
            serviecsimgTxt.Text = AppResources.AppResources.Servicespage;
            BoxSearch.Text = AppResources.AppResources.boxSearch;
            routToMall.Text = AppResources.AppResources.routToMall;


            // Takes the first two characters of the culture name; for example "ar-SA" gives "ar".
            string deviceLanguage = CrossMultilingual.Current.DeviceCultureInfo.ToString().Substring(0, 2);
            string selectedLanguage = Settings.LanguageBtn;
            // The saved setting wins. The device language is consulted only when the setting is
            // neither "en" nor "ar", and anything else falls back to English. For example, a
            // device culture of "fr-FR" with no matching setting shows English.
            if (selectedLanguage == "en")
            {
                servieList.ItemsSource = mallnameEn;
            }

            else if (selectedLanguage == "ar")
            {
                servieList.ItemsSource = mallnameAr;
            }

            else if (deviceLanguage == "en")
            {
                servieList.ItemsSource = mallnameEn;
            }

            else if (deviceLanguage == "ar")
            {
                servieList.ItemsSource = mallnameAr;
            }
            else
            {
                servieList.ItemsSource = mallnameEn;
            }
        }


        #region TapGestureRecognizer
        private void Boxservices_Tapped(object sender, EventArgs e)
        {


        }
        private void Boxlocation_Tapped(object sender, EventArgs e)
        {
            string alert = AppResources.AppResources.alertx;
            string message = AppResources.AppResources.messagex;
            string ok = AppResources.AppResources.okx;
            // Not awaited, so the handler returns while the alert is still showing.
            DisplayAlert(alert, message, ok);
        }

        private void Boxhome_Tapped(object sender, System.EventArgs e)
        {
            // Pushes a new HomePage instead of popping back, so each tap adds another page to the
            // navigation stack.
            Navigation.PushAsync(new HomePage(Pselected));
        }



        #endregion


        /// <summary>
        /// Opens the page that matches the tapped row's id. The selection is cleared at the end so
        /// the same row can be tapped again.
        /// </summary>
        private void ServieList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var si = e.SelectedItem as ServicesLV;
            // A cleared selection arrives as null and opens nothing.
            if (si != null)
            {

                if (si.IdServicesLV == 1)
                {
                    Navigation.PushAsync(new SserviceinMall(Pselected));
                }
                else if (si.IdServicesLV == 2)
                {
                    Navigation.PushAsync(new SinformationMall(Pselected));
                }
                else if (si.IdServicesLV == 3)
                {
                    Navigation.PushAsync(new SlostandFound(Pselected));
                }
                else if (si.IdServicesLV == 4)
                {
                    Navigation.PushAsync(new MainPage());
                }

            }
            ((ListView)sender).SelectedItem = null;
        }

        private void BoxroutToMall_Tapped(object sender, EventArgs e)
        {
            string url = "";

            // The first action runs on iOS and the second on Android, so each platform opens its
            // own map link.
            Device.OnPlatform(
              () =>
              {
                  url = "https://goo.gl/maps/ExampleStoreLink";

              },
              () =>
              {
                  url = "https://www.google.com/maps/place/24.000000,46.000000";
              });
            // Hands the link to the system, which opens it in an external app or browser.
            Device.OpenUri(new Uri(url));
        }

        private void BoxSerach_Tapped(object sender, EventArgs e)
        {
            // The search box opens showRoomList with the same Pselected value.
            Navigation.PushAsync(new showRoomList(Pselected));
        }
    }
   
}
