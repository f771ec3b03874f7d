/*
 * Shows a list of mall service headings, each with bulleted lines of text, in English or Arabic,
 * and acts as a hub that opens other pages. The constructor keeps the project number it receives,
 * fills the labels from the resource strings, and then picks which built-in list to bind. The tap
 * handlers pass that project number on to the pages they push, except MainPage. The route handler
 * opens a map link chosen by platform.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using solveto.Model;

namespace solveto.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SserviceinMall : ContentPage
    {
        /// <summary>
        /// The project number from the constructor, passed to the pages pushed from here except
        /// MainPage.
        /// </summary>
        public int Pselected;
        public Data Pselected1;
        public ObservableCollection<ServicesinMallLV> ServiceList;
        /// <summary>
        /// Two entries, each a heading plus text whose bullet lines are joined with "\n" so they
        /// show as separate lines. Both entries carry the same ids, so the ids cannot tell the
        /// entries apart.
        /// </summary>
        public List<ServicesinMallLV> mallnameEn = new List<ServicesinMallLV>
        {
            new ServicesinMallLV()
            {
                IdServicesinMall=1,
                IdMall=1,
                headertxt="At your Service",
                Texttxt=
               " -Electronic directory \n" +
                " -Printed store directory \n " +
                " -Shopping bags  \n" +
                " -Guest survey"
            },

              new ServicesinMallLV()
            {
                IdServicesinMall=1,
                IdMall=1,
                headertxt="For your convenience",
                Texttxt=
                " -Free WiFi \n " +
                " -Mobile charging cards \n" +
                " -Lost and found "
            },
        };
        /// <summary>
        /// Arabic counterpart of mallnameEn, with the entries in the same order and with the same
        /// ids.
        /// </summary>
        public List<ServicesinMallLV> mallnameAr = new List<ServicesinMallLV>
        {
            new ServicesinMallLV()
            {
                IdServicesinMall=1,
                IdMall=1,
                headertxt="في خدمتكم",
                Texttxt=
                " -الدليل الالكتروني \n" +
                " -دليل مخزن المطبوعة \n" +
                " -أكياس التسوق   \n" +
                 " -استبيان الزوار"
            },

        new ServicesinMallLV()
            {
                IdServicesinMall=1,
                IdMall=1,
                headertxt="لراحتك",
                Texttxt=
                " -شبكة انترنت مجانا  \n" +
                " -بطاقات شحن الجوال \n" +
                 " -مفقودات و موجودات "
            },};
    
        public SserviceinMall(int ProjectSelected)
        {
            Pselected = ProjectSelected;
            NavigationPage.SetHasNavigationBar(this, false);
            // Takes the device's layout direction so that right-to-left locales mirror the page.
            FlowDirection = Device.FlowDirection;
            ServiceList = new ObservableCollection<ServicesinMallLV>();

            // Must run before the named controls below are used, because the controls are created
            // here.
            InitializeComponent();
            // Language Selection
            homepage.Text = AppResources.AppResources.homepageTitle;
            MallMappage.Text = AppResources.AppResources.MallMappage;
            Servicespage.Text = AppResources.AppResources.Servicespage;
            serviecsimgTxt.Text = AppResources.AppResources.Servicespage;
            lblServiceinmallTxt.Text = AppResources.AppResources.serviceinmalTxT;
            BoxSearch.Text = AppResources.AppResources.boxSearch;
            routToMall.Text = AppResources.AppResources.routToMall;
            // Keeps the first two letters of the device culture name, so "ar-SA" gives "ar".
            var deviceLanguage = Plugin.Multilingual.CrossMultilingual.Current.DeviceCultureInfo.ToString().Substring(0, 2);
            var selectedLanguage = Settings.LanguageBtn;
            // The stored language setting wins over the device language. With the setting "en" on
            // an Arabic device, the English list is shown. Each branch returns as soon as it has
            // bound a list.
            if (selectedLanguage == "en")
            {
                servieList.ItemsSource = this.mallnameEn;
                return;
            }
            else if (selectedLanguage == "ar")
            {
                servieList.ItemsSource = this.mallnameAr;
                return;
            }
            else if (deviceLanguage == "en")
            {
                servieList.ItemsSource = this.mallnameEn;
                return;
            }
            else if (deviceLanguage == "ar")
            {
                servieList.ItemsSource = this.mallnameAr;
                return;
            }

            // Used when neither the setting nor the device language is "en" or "ar", for example
            // with "fr".
            servieList.ItemsSource = this.mallnameEn;
        }


        private void Boxservices_Tapped(object sender, System.EventArgs e)
        {
            this.Navigation.PushAsync(new Services(Pselected));
        }
        private void Boxlocation_Tapped(object sender, System.EventArgs e)
        {
            // The alert texts come from the resources, so they follow the current language.
            string title = AppResources.AppResources.alertx;
            string message = AppResources.AppResources.messagex;
            string option = AppResources.AppResources.okx;
            DisplayAlert(title, message, option);
        }
        private void Boxhome_Tapped(object sender, System.EventArgs e)
        {
            this.Navigation.PushAsync(new HomePage(Pselected));
        }
        /// <summary>
        /// Only a selected item that casts to ServicesLV leads anywhere, and its IdServicesLV from
        /// 1 to 4 picks the page; other ids push nothing. The selection is then cleared so the same
        /// row can be tapped again.
        /// </summary>
        private void ServieList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var ServicesitemSelected = e.SelectedItem as ServicesLV;

            if (ServicesitemSelected != null)
            {
                if (ServicesitemSelected.IdServicesLV == 1)
                {
                    this.Navigation.PushAsync(new Services(Pselected));
                }
                else if (ServicesitemSelected.IdServicesLV == 2)
                {
                    this.Navigation.PushAsync(new SinformationMall(Pselected));
                }
                else if (ServicesitemSelected.IdServicesLV == 3)
                {
                    this.Navigation.PushAsync(new SlostandFound(Pselected));
                }
                else if (ServicesitemSelected.IdServicesLV == 4)
                {
                    this.Navigation.PushAsync(new MainPage());
                }
            }

            ((ListView)sender).SelectedItem = null;
   
        }
       
        /// <summary>
        /// Picks a map link for iOS or Android and hands it to the system to open.
        /// </summary>
        private void BoxroutToMall_Tapped(object sender, System.EventArgs e)
        {
            var url = "";

            Device.OnPlatform(
           iOS: () => { url = "https://goo.gl/maps/rtuRWGdXMvx"; },
           Android: () => { url = "https://www.google.com/maps/place/24.705835,46.688175"; });

            Device.OpenUri(new Uri(url));
        }

    /// <summary>
    /// Opens the room list for the same project number.
    /// </summary>
    private void BoxSerach_Tapped(object sender, System.EventArgs e)
        {
            this.Navigation.PushAsync(new showRoomList(Pselected));
        }


    }
}
