/*
 * Builds the mall home page: the constructor picks English or Arabic copies of hard-coded
 * directory and offer lists, filters them by the mall id it is given, and binds them to the two
 * tab lists. The language comes first from the saved setting, then from the device culture, and
 * falls back to English. The mall id is kept in a static field that the handlers pass on to the
 * pages they push, so the most recently built page decides which id is used. Other handlers
 * recolor tab headers, show a localized alert, open a map link, or clear list selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using Plugin.Settings;
using Plugin.Multilingual;
using solveto.Pages;
using Xam.Plugin.TabView;
using System.ComponentModel;
using solveto.Model;

namespace solveto.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : ContentPage
    {
        public int ProjectID;
        /// <summary>
        /// Static, so every HomePage instance and the deferred queries below share it; building
        /// another HomePage overwrites it.
        /// </summary>
        public static int ProjectSelected;
        public ModelDirectory xxMD;
        public static ModelDirectory menuSelected;
        public ObservableCollection<ModelDirectory> ServiceList;
        public ObservableCollection<ModelShowroom> ShowroomsDetalis;
        public ObservableCollection<ModelOE> OEService;
        #region
        /// <summary>
        /// English directory categories, each pairing a category id with an image file; only rows
        /// whose IdMall equals ProjectSelected are shown. With ProjectSelected = 1, all four rows
        /// appear in IdDirectory order 1 to 4.
        /// </summary>
        public List<ModelDirectory> mallnameEn = new List<ModelDirectory>()
        {
                    new ModelDirectory {IdDirectory=1,IdMall=1,IdDType=1,DType="Grocery",Dimage= "Grocery.png" },
                    new ModelDirectory {IdDirectory=2,IdMall=1,IdDType=2,DType="Bakery",Dimage="Bakery.png"},
                    new ModelDirectory {IdDirectory=3,IdMall=1,IdDType=3,DType="Fresh Products",Dimage="Fresh.png"},
                    new ModelDirectory {IdDirectory=4,IdMall=1,IdDType=4,DType="Delicatessen",Dimage="Delicatessen.png"},
        };
        /// <summary>
        /// Arabic counterpart of mallnameEn with the same ids and images in the same order, so
        /// either list yields the same rows for a given mall and only the DType labels differ.
        /// </summary>
        public List<ModelDirectory> mallnameAr = new List<ModelDirectory>()
        {
                    new ModelDirectory {IdDirectory=1,IdMall=1,IdDType=1,DType="البقالة",Dimage= "Grocery.png" },
                    new ModelDirectory {IdDirectory=2,IdMall=1,IdDType=2,DType="المخبز",Dimage="Bakery.png"},
                    new ModelDirectory {IdDirectory=3,IdMall=1,IdDType=3,DType="منتجات طازجة",Dimage="Fresh.png"},
                    new ModelDirectory {IdDirectory=4,IdMall=1,IdDType=4,DType="مقبلات",Dimage="Delicatessen.png"},
        };
        /// <summary>
        /// English showroom records; IdType takes the values 1, 2 and 3, and idShowroom skips 5 and
        /// 6. The constructor does not bind this list.
        /// </summary>
        public List<ModelShowroom> ShowDetalsEn = new List<ModelShowroom>()
        {
                    new ModelShowroom {idShowroom=1,IdMall=1,IdType=1,IdTypeOfkind=1,TypeOfkind="",showroomName= "caffee",Details="Detalis of Aldo",Address="Address of Aldo",Telephone="+96655252525",email="Aldo@Aldo.com",map="" ,floor="1",imageShowroom="caffee.png"},
                    new ModelShowroom {idShowroom=2,IdMall=1,IdType=1,IdTypeOfkind=1,TypeOfkind="",showroomName= "suger",Details="Detalis of MANGO",Address="Address of MANGO",Telephone="+9665555555",email="MANGO@MANGO",map="" ,floor="1",imageShowroom="suger.png"},
                    new ModelShowroom {idShowroom=3,IdMall=1,IdType=1,IdTypeOfkind=1,TypeOfkind="",showroomName= "tea",Details="Detalis of LACOSTE",Address="Address of LACOSTE",Telephone="+966522232111",email="LACOSTE@LACOSTE.com",map="" ,floor="2",imageShowroom="tea.png"},
                    new ModelShowroom {idShowroom=4,IdMall=1,IdType=1,IdTypeOfkind=1,TypeOfkind="",showroomName= "tuna",Details="Details of Cartier",Address="Address of Cartier",Telephone="+966522315444",email="Cartier@Cartier.com",map="" ,floor="2",imageShowroom="tuna.png"},
                    new ModelShowroom {idShowroom=7,IdMall=1,IdType=2,IdTypeOfkind=1,TypeOfkind="",showroomName= "Bateel",Details="Details of Bateel",Address="Address of Bateel",Telephone="+96652422222",email="Bateel@Bateel.com",map="" ,floor="3",imageShowroom="bateel.png"},
                    new ModelShowroom {idShowroom=8,IdMall=1,IdType=2,IdTypeOfkind=1,TypeOfkind="",showroomName= "Arabica cafee",Details="Details of Arabica cafee",Address="Address of Arabica cafee",Telephone="+96654222411",email="Arabica@Arabica.com",map="" ,floor="3",imageShowroom="arabica.png"},
                    new ModelShowroom {idShowroom=9,IdMall=1,IdType=2,IdTypeOfkind=1,TypeOfkind="",showroomName= "steak house",Details="Details of steakhouse",Address="Address of steakhouse",Telephone="+966542211777",email="steakhouse@steakhouse.com",map="" ,floor="3",imageShowroom="Steak.png"},
                    new ModelShowroom {idShowroom=10,IdMall=1,IdType=3,IdTypeOfkind=1,TypeOfkind="",showroomName= "Cinema",Details="Details of Cinema",Address="Address of Cinema",Telephone="+96652233333",email="Cinema@Cinema.com",map="" ,floor="3",imageShowroom="Cinema.png"},
        };
        /// <summary>
        /// Arabic counterpart of ShowDetalsEn, matched row by row on idShowroom and image file.
        /// </summary>
        public List<ModelShowroom> ShowDetalsAr = new List<ModelShowroom>()
        {
                    new ModelShowroom {idShowroom=1,IdMall=1,IdType=1,IdTypeOfkind=1,TypeOfkind="",showroomName= "قهوة",Details="تفاصيل ألدو",Address="عنوان ألدو",Telephone="+96655252525",email="Aldo@Aldo.com",map="" ,floor="1",imageShowroom="caffee.png"},
                    new ModelShowroom {idShowroom=2,IdMall=1,IdType=1,IdTypeOfkind=1,TypeOfkind="",showroomName= "سكر",Details="تفاصيل مانجو",Address="عنوان مانجو",Telephone="+9665555555",email="MANGO@MANGO",map="" ,floor="1",imageShowroom="suger.png"},
                    new ModelShowroom {idShowroom=3,IdMall=1,IdType=1,IdTypeOfkind=1,TypeOfkind="",showroomName= "شاس",Details="تفاصيل لاكوست",Address="عنوان لاكوست",Telephone="+966522232111",email="LACOSTE@LACOSTE.com",map="" ,floor="2",imageShowroom="tea.png"},
                    new ModelShowroom {idShowroom=4,IdMall=1,IdType=1,IdTypeOfkind=1,TypeOfkind="",showroomName= "تونة",Details="تفاصيل كارتير",Address="عنوان كارتير",Telephone="+966522315444",email="Cartier@Cartier.com",map="" ,floor="2",imageShowroom="tuna.png"},
                    new ModelShowroom {idShowroom=7,IdMall=1,IdType=2,IdTypeOfkind=1,TypeOfkind="",showroomName= "باتيل",Details="تفاصيل باتيل",Address="عنوان باتيل",Telephone="+96652422222",email="Bateel@Bateel.com",map="" ,floor="3",imageShowroom="bateel.png"},
                    new ModelShowroom {idShowroom=8,IdMall=1,IdType=2,IdTypeOfkind=1,TypeOfkind="",showroomName= "أرابيكا كافي",Details="تفاصيل أربيكا كافي",Address="عنوان أرابيكا كافي",Telephone="+96654222411",email="Arabica@Arabica.com",map="" ,floor="3",imageShowroom="arabica.png"},
                    new ModelShowroom {idShowroom=9,IdMall=1,IdType=2,IdTypeOfkind=1,TypeOfkind="",showroomName= "ستيك هاوس",Details="تفاصيل ستيك هاوس",Address="عنوان ستيك هاوس",Telephone="+966542211777",email="steakhouse@steakhouse.com",map="" ,floor="3",imageShowroom="Steak.png"},
                    new ModelShowroom {idShowroom=10,IdMall=1,IdType=3,IdTypeOfkind=1,TypeOfkind="",showroomName= "سينما",Details="تفاصيل سينما",Address="عنوان سينما",Telephone="+96652233333",email="Cinema@Cinema.com",map="" ,floor="3",imageShowroom="Cinema.png"},
        };
        /// <summary>
        /// English offer records; both have IdMall 1 and OffersEvents "1", so both pass the offers
        /// filter for mall 1.
        /// </summary>
        public List<ModelOE> OEnameEn = new List<ModelOE>()
        {
                    new ModelOE{IdOE=1,IdMall=1,idShowroom=1,showroomName="",OffersEvents="1",OESubject="Offers Details",OEDetails="buy one get one Free",startDate="23 Feb 19",EndDate="28 Feb 19",OEimage="offersx1.png",lblTo="To"},
                    new ModelOE{IdOE=2,IdMall=1,idShowroom=1,showroomName="",OffersEvents="1",OESubject="Offers Details",OEDetails="Celebrate with us Start online Service",startDate="22 Feb 19",EndDate="22 Feb 19",OEimage="offersx2.png",lblTo="To"},
        };
        /// <summary>
        /// Arabic counterpart of OEnameEn, with the same ids, dates and images.
        /// </summary>
        public List<ModelOE> OEnameAr = new List<ModelOE>()
        {
                    new ModelOE{IdOE=1,IdMall=1,idShowroom=1,showroomName="",OffersEvents="1",OESubject="تفاصيل العرض",OEDetails="اشتري قطعة و احصل على قطعة مجانا..",startDate="23 Feb 19",EndDate="28 Feb 19",OEimage="offersx1.png",lblTo="إلى"},
                    new ModelOE{IdOE=2,IdMall=1,idShowroom=1,showroomName="",OffersEvents="1",OESubject="تفاصيل العرض",OEDetails="Celebrate with us Start online Service",startDate="22 Feb 19",EndDate="22 Feb 19",OEimage="offersx2.png",lblTo="إلى"},
        };
        #endregion 
        /// <summary>
        /// Selectedmenu is the mall id; it is stored in ProjectSelected and used to filter every
        /// list bound here and to build the pages pushed later.
        /// </summary>
        public HomePage(int Selectedmenu)
        {
            // Takes the device's text direction, so the page lays out right to left when the
            // device does.
            FlowDirection = Device.FlowDirection;

            // Keeps only the first two characters of the culture name, so "ar-SA" becomes "ar" and
            // "en-US" becomes "en", matching the codes compared below.
            string deviceLanguage = CrossMultilingual.Current.DeviceCultureInfo.ToString().Substring(0, 2);
            // The saved language choice is checked before the device language, so a user's choice
            // overrides the device culture.
            string selectedLanguage = Settings.LanguageBtn;


            NavigationPage.SetHasNavigationBar(this, false);
            ServiceList = new ObservableCollection<ModelDirectory>();
            // Creates the named controls from the XAML, so it must run before any of them
            // (homepage, LvDirectory, TabViewControl and the rest) is touched.
            InitializeComponent();
            ProjectSelected = Selectedmenu;

            // Captions are read from the generated resource class, not from the hard-coded lists
            // below.
            homepage.Text = solveto.AppResources.AppResources.homepageTitle;
            MallMappage.Text = solveto.AppResources.AppResources.MallMappage;
            Servicespage.Text = solveto.AppResources.AppResources.Servicespage;
            Directory.HeaderText = solveto.AppResources.AppResources.Directory;
            Offers.HeaderText = solveto.AppResources.AppResources.Offers;
            Searchbarn.Text = solveto.AppResources.AppResources.Searchbarholder;


            BoxSearch.Text = solveto.AppResources.AppResources.boxSearch;

            routToMall.Text = solveto.AppResources.AppResources.routToMall;

            // Decision order: saved "en", saved "ar", device "en", device "ar", then English.
            // Example: with no saved choice and device culture "ar-EG" the Arabic lists are bound;
            // with device "fr-FR" the code falls through to English.
            if (selectedLanguage == "en")
            {
                // Where and OrderBy are deferred, so ProjectSelected is read when the list view
                // enumerates the source, not at this line. A mall id with no rows, such as 2,
                // leaves the list empty.
                LvDirectory.ItemsSource = mallnameEn.Where(user => user.IdMall.Equals(ProjectSelected)).OrderBy(user => user.IdDirectory);
                // Only entries with OffersEvents "1" are kept. Every showroomName is empty and
                // OrderBy is stable, so the offers stay in their declared order.
                LvOffers.ItemsSource = OEnameEn.Where(user => user.IdMall.Equals(ProjectSelected)&&user.OffersEvents.Equals("1")).OrderBy(user => user.showroomName);



            }

            else if (selectedLanguage == "ar")
            {
                // Same queries as the "en" branch, run over the Arabic lists.
                LvDirectory.ItemsSource = mallnameAr.Where(user => user.IdMall.Equals(ProjectSelected)).OrderBy(user => user.IdDirectory);
                LvOffers.ItemsSource = OEnameAr.Where(user => user.IdMall.Equals(ProjectSelected) && user.OffersEvents.Equals("1")).OrderBy(user => user.showroomName);


            }
            else if (deviceLanguage == "en")
            {
                // Reached only when the saved setting is neither "en" nor "ar"; the device culture
                // decides from here.
                LvDirectory.ItemsSource = mallnameEn.Where(user => user.IdMall.Equals(ProjectSelected)).OrderBy(user => user.IdDirectory);
                LvOffers.ItemsSource = OEnameEn.Where(user => user.IdMall.Equals(ProjectSelected)&&user.OffersEvents.Equals("1")).OrderBy(user => user.showroomName);


            }

            else if (deviceLanguage == "ar")
            {
                LvDirectory.ItemsSource = mallnameAr.Where(user => user.IdMall.Equals(ProjectSelected)).OrderBy(user => user.IdDirectory);
                LvOffers.ItemsSource = OEnameAr.Where(user => user.IdMall.Equals(ProjectSelected) && user.OffersEvents.Equals("1")).OrderBy(user => user.showroomName);


            }

            else
            {
                // Fallback for any other language: English lists.
                LvDirectory.ItemsSource = mallnameEn.Where(user => user.IdMall.Equals(ProjectSelected)).OrderBy(user => user.IdDirectory);
                LvOffers.ItemsSource = OEnameEn.Where(user => user.IdMall.Equals(ProjectSelected) && user.OffersEvents.Equals("1")).OrderBy(user => user.showroomName);

            }
        }
        /// <summary>
        /// Runs on every property change of the tab view, not only on tab switches, and recolors
        /// the headers from SelectedTabIndex each time: the active one of the two tabs turns black
        /// and the other light gray.
        /// </summary>
        void TabViewControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (TabViewControl.SelectedTabIndex == 0)
            {

                Directory.HeaderTextColor = Color.Black;
                Offers.HeaderTextColor = Color.LightGray;

            }
            else if (TabViewControl.SelectedTabIndex == 1)
            {
                Directory.HeaderTextColor = Color.LightGray;
                Offers.HeaderTextColor = Color.Black;

            }
            else if (TabViewControl.SelectedTabIndex == 2)
            {
                // Index 2 leaves neither header active, so both turn gray; any other index leaves
                // the colors as they were.
                Directory.HeaderTextColor = Color.LightGray;
                Offers.HeaderTextColor = Color.LightGray;

            }
        }
        void Boxservices_Tapped(object sender, EventArgs e)
        {
            // Passes the static mall id to the services page; the push is not awaited.
            Navigation.PushAsync(new Pages.Services(ProjectSelected));
        }
        void Boxlocation_Tapped(object sender, EventArgs e)
        {
            // Builds an alert from localized resource strings for the title, message and button;
            // no navigation happens.
            string alert = solveto.AppResources.AppResources.alertx;
            string message = solveto.AppResources.AppResources.messagex;
            string ok = solveto.AppResources.AppResources.okx;
            DisplayAlert(alert, message, ok);
        }
        void BtnSearch_Tapped(object sender, EventArgs e)
        {
            // The search button and the search box (next handler) both open the same showroom list
            // for the current mall.
            Navigation.PushAsync(new showRoomList(ProjectSelected));
        }
        void BoxSerach_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new showRoomList(ProjectSelected));
        }
        void BoxroutToMall_Tapped(object sender, EventArgs e)
        {
            string url = "";

            // Chooses the map link per platform: iOS gets a short link and Android a place link
            // built from coordinates; on any other platform url stays empty.
            Device.OnPlatform(
        iOS: () =>
        {
            url = "https://goo.gl/maps/rtuRWGdXMvx";

        },
        Android: () =>
        {
            url = "https://www.google.com/maps/place/24.705835,46.688175";
        }
        );
            // Hands the link to the platform to open.
            Device.OpenUri(new Uri(url));
        }
        void LvDirectory_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared below, which raises this event
            // again; the as-cast and the null check skip that second call. Clearing the selection
            // lets the same row be tapped again.
            ModelDirectory view = e.SelectedItem as ModelDirectory;
            if (view != null)
                Navigation.PushAsync(new Pages.D1showRoomList(ProjectSelected,view));
            ((ListView)sender).SelectedItem = null;
        }

        /// <summary>
        /// This handler and the three below have empty bodies, so these events trigger nothing.
        /// </summary>
        private void TabViewControl_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {

        }

        private void TabViewControl_Focused(object sender, FocusEventArgs e)
        {

        }

        /// <summary>
        /// Tapping an offer does nothing, and unlike the directory list its selection is not
        /// cleared.
        /// </summary>
        private void LvOffers_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
        }
        /// <summary>
        /// Tapping the home box does nothing.
        /// </summary>
        void Boxhome_Tapped(object sender, EventArgs e)
        {
        }
    }
}
