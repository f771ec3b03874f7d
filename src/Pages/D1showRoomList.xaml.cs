/*
 * Shows a searchable list of records for one mall and one category, taken from fixed English and
 * Arabic lists held in memory. The constructor stores the mall number and the chosen category,
 * fills the localized labels and binds the filtered list sorted by name. The search handler runs
 * the same query again and also keeps only names that start with the typed text. The language is
 * chosen from the saved setting first, then from the device culture, and English is used
 * otherwise. The tap handlers push or pop pages, show an alert, or open a map through the
 * operating system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using solveto.Model;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using solveto.Pages;
using Plugin.Multilingual;
using solveto.AppResources;

namespace solveto.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class D1showRoomList : ContentPage
    {
        /// <summary>
        /// The mall number passed to the constructor. Every query compares it with IdMall, and it
        /// is passed on to each page the tap handlers open.
        /// </summary>
        public int pselected;
        /// <summary>
        /// The chosen category. Its IdDType is matched against each record's IdType and its DType
        /// becomes the heading. It is kept in a field because the search handler runs its query
        /// again after the constructor has finished.
        /// </summary>
        public ModelDirectory menuSelected;

        public ObservableCollection<ModelShowroom> ShowroomsDetalis;

        public ObservableCollection<ModelOE> OEService;


        /// <summary>
        /// The English records. Queries read only IdMall, IdType and showroomName. With mall 1 and
        /// category 3 the sorted result is Bannan, Checken, Eggs, Meat, Tomato. Category 2 gives
        /// Bread, Cakes, Corwasan.
        /// </summary>
        public List<ModelShowroom> ShowDetalsEn = new List<ModelShowroom>()
        {
            new ModelShowroom
            {
            
                // IdMall and IdType decide which category page lists this record. showroomName is
                // the only field used for searching and sorting.
                idShowroom = 1,
                IdMall = 1,
                IdType = 1,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Caffee",
                Details = "Detalis of Aldo",
                Address = "Address of Aldo",
                Telephone = "+96655252525",
                email = "Aldo@Aldo.com",
                map = "",
                floor = "1",
                imageShowroom = "caffee.png",



            },
            new ModelShowroom
            {
                idShowroom = 2,
                IdMall = 1,
                IdType = 1,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Suger",
                Details = "Detalis of MANGO",
                Address = "Address of MANGO",
                Telephone = "+9665555555",
                email = "MANGO@MANGO",
                map = "",
                floor = "1",
                imageShowroom = "suger.png",


            },

            new ModelShowroom
            {
                idShowroom = 3,
                IdMall = 1,
                IdType = 1,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Tea",
                Details = "Detalis of LACOSTE",
                Address = "Address of LACOSTE",
                Telephone = "+966522232111",
                email = "LACOSTE@LACOSTE.com",
                map = "",
                floor = "2",
                imageShowroom = "tea.png",

            },

            new ModelShowroom
            {
                 idShowroom = 4,
                IdMall = 1,
                IdType = 1,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Tuna",
                Details = "Details of Cartier",
                Address = "Address of Cartier",
                Telephone = "+966522315444",
                email = "Cartier@Cartier.com",
                map = "",
                floor = "2",
                imageShowroom = "tuna.png",

            },




            new ModelShowroom
            {
                 idShowroom = 7,
                IdMall = 1,
                IdType = 2,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Bread",
                Details = "Details of Bateel",
                Address = "Address of Bateel",
                Telephone = "+96652422222",
                email = "Bateel@Bateel.com",
                map = "",
                floor = "3",
                imageShowroom = "bread.png",

            },
            new ModelShowroom
            {
                 idShowroom = 8,
                IdMall = 1,
                IdType = 2,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Cakes",
                Details = "Details of Arabica cafee",
                Address = "Address of Arabica cafee",
                Telephone = "+96654222411",
                email = "Arabica@Arabica.com",
                map = "",
                floor = "3",
                imageShowroom = "cakes.png",

            },
            new ModelShowroom
            {
                 idShowroom = 9,
                IdMall = 1,
                IdType = 2,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Corwasan",
                Details = "Details of steakhouse",
                Address = "Address of steakhouse",
                Telephone = "+966542211777",
                email = "steakhouse@steakhouse.com",
                map = "",
                floor = "3",
                imageShowroom = "corwasan.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Checken",
                Details = "Details of Cinema",
                Address = "Address of Cinema",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",
                imageShowroom = "checken.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Meat",
                Details = "Details of Cinema",
                Address = "Address of Cinema",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",
                imageShowroom = "meat.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Eggs",
                Details = "Details of Cinema",
                Address = "Address of Cinema",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",
                imageShowroom = "eggs.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Bannan",
                Details = "Details of Cinema",
                Address = "Address of Cinema",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",
                imageShowroom = "banana.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Tomato",
                Details = "Details of Cinema",
                Address = "Address of Cinema",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",
                imageShowroom = "tomato.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 4,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Cheese",
                Details = "Details of Cinema",
                Address = "Address of Cinema",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",
                imageShowroom = "Cheese.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 4,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "Olives",
                Details = "Details of Cinema",
                Address = "Address of Cinema",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",
                imageShowroom = "olives.png",

            },




             }; 

        /// <summary>
        /// The Arabic records match the English ones entry for entry, with the same ids, type
        /// numbers and image names but translated names. Because sorting is by showroomName, the
        /// Arabic page orders rows by the Arabic text, so the same items can appear in a different
        /// order than on the English page.
        /// </summary>
        public List<ModelShowroom> ShowDetalsAr = new List<ModelShowroom>()
        {
            new ModelShowroom
            {

                // Only showroomName differs from the English entry in the fields the queries read,
                // so filtering by mall and category selects the same rows in both languages.
                idShowroom = 1,
                IdMall = 1,
                IdType =  1,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "قهوة",
                Details = "تفاصيل ألدو",
                Address = "عنوان ألدو",
                Telephone = "+96655252525",
                email = "Aldo@Aldo.com",
                map = "",
                floor = "1",
                imageShowroom = "caffee.png",



            },
            new ModelShowroom
            {
                idShowroom = 2,
                IdMall = 1,
                IdType = 1,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "سكر",
                Details = "تفاصيل مانجو",
                Address = "عنوان مانجو",
                Telephone = "+9665555555",
                email = "MANGO@MANGO",
                map = "",
                floor = "1",      
                imageShowroom = "suger.png",


            },

            new ModelShowroom
            {
                idShowroom = 3,
                IdMall = 1,
                IdType = 1,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "شاي",
                Details = "تفاصيل لاكوست",
                Address = "عنوان لاكوست",
                Telephone = "+966522232111",
                email = "LACOSTE@LACOSTE.com",
                map = "",
                floor = "2",     
                imageShowroom = "tea.png",

            },

            new ModelShowroom
            {
                 idShowroom = 4,
                IdMall = 1,
                IdType = 1,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "تونة",
                Details = "تفاصيل كارتير",
                Address = "عنوان كارتير",
                Telephone = "+966522315444",
                email = "Cartier@Cartier.com",
                map = "",
                floor = "2", 
                imageShowroom = "tuna.png",

            },




            new ModelShowroom
            {
                 idShowroom = 7,
                IdMall = 1,
                IdType = 2,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "خبز",
                Details = "تفاصيل باتيل",
                Address = "عنوان باتيل",
                Telephone = "+96652422222",
                email = "Bateel@Bateel.com",
                map = "",
                floor = "3",   
                imageShowroom = "bread.png",

            },
            new ModelShowroom
            {
                 idShowroom = 8,
                IdMall = 1,
                IdType = 2,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "كيك",
                Details = "تفاصيل أربيكا كافي",
                Address = "عنوان أرابيكا كافي",
                Telephone = "+96654222411",
                email = "Arabica@Arabica.com",
                map = "",
                floor = "3",   
                imageShowroom = "cakes.png",

            },
            new ModelShowroom
            {
                 idShowroom = 9,
                IdMall = 1,
                IdType = 2,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "كروسان",
                Details = "تفاصيل ستيك هاوس",
                Address = "عنوان ستيك هاوس",
                Telephone = "+966542211777",
                email = "steakhouse@steakhouse.com",
                map = "",
                floor = "3",   
                imageShowroom = "corwasan.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "دجاج",
                Details = "تفاصيل سينما",
                Address = "عنوان سينما",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",   
                imageShowroom = "checken.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "لحوم",
                Details = "تفاصيل سينما",
                Address = "عنوان سينما",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",   
                imageShowroom = "meat.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "بيض",
                Details = "تفاصيل سينما",
                Address = "عنوان سينما",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",   
                imageShowroom = "eggs.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "موز",
                Details = "تفاصيل سينما",
                Address = "عنوان سينما",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",   
                imageShowroom = "banana.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 3,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "بندورة",
                Details = "تفاصيل سينما",
                Address = "عنوان سينما",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",   
                imageShowroom = "tomato.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 4,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "جبن",
                Details = "تفاصيل سينما",
                Address = "عنوان سينما",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",   
                 imageShowroom = "Cheese.png",

            },
            new ModelShowroom
            {
                 idShowroom = 10,
                IdMall = 1,
                IdType = 4,
                IdTypeOfkind = 1,
                TypeOfkind = "",
                showroomName = "زيتون",
                Details = "تفاصيل سينما",
                Address = "عنوان سينما",
                Telephone = "+96652233333",
                email = "Cinema@Cinema.com",
                map = "",
                floor = "3",   
                imageShowroom = "olives.png",

            },




        };


        /// <summary>
        /// English offer and event records. Each one points to a record through idShowroom and
        /// IdMall. Start and end dates are plain display strings, not DateTime values, so any
        /// ordering or range check on them would compare text.
        /// </summary>
        public List<ModelOE> OEnameEn = new List<ModelOE>
        {
            new ModelOE
            {
                // lblTo carries the word shown between the two dates, so each language list
                // supplies its own word.
                IdOE = 1,
                IdMall = 1,
                idShowroom  =1,
                showroomName= "Aldo",
                OffersEvents = "1",
                OESubject = "buy one get one",
                OEDetails = "buy one get one Free",
                startDate = "23 Feb 19",
                EndDate = "28 Feb 19",
                OEimage = "offers22.png",
                lblTo = "To"


            },
            new ModelOE
            {
                IdOE = 2,
                IdMall = 1,
                idShowroom = 1,
                showroomName= "Aldo",
                OffersEvents = "2",
                OESubject = "Buy Online",
                OEDetails = "Celebrate with us Start online Service",
                startDate = "22 Feb 19",
                EndDate = "22 Feb 19",
                OEimage = "offers11.png",
                lblTo = "To"
            },
            new ModelOE
            {
                IdOE = 3,
                IdMall = 1,
                idShowroom  =7,
                showroomName= "Bateel",
                OffersEvents = "1",
                OESubject = "Exclusive dining",
                OEDetails = "Exclusive dining : Kids Eat For Free",
                startDate = "20 Feb 19",
                EndDate = "25 Feb 19",
                OEimage = "Kidseatfree.png",
                lblTo = "To"

            },
            new ModelOE
            {
                IdOE = 4,
                IdMall = 1,
                idShowroom = 8,
                showroomName= "Arabica cafee",
                OffersEvents = "1",
                OESubject = "Valentine's Day",
                OEDetails = "Valentine's Day",
                startDate = "14 Feb 19",
                EndDate = "14 Feb 19",
                OEimage = "offers3.png",
                lblTo = "To"

            },
        };

        /// <summary>
        /// The Arabic counterpart of the offer list. Ids, showroom numbers, dates and images are
        /// the same as in the English list. The subjects and lblTo are in Arabic.
        /// </summary>
        public List<ModelOE> OEnameAr = new List<ModelOE>
        {
            new ModelOE
            {
                IdOE = 1,
                IdMall = 1,
                idShowroom  =1,
                showroomName= "ألدو",
                OffersEvents = "1",
                OESubject = "اشتري قطعة و احصل على قطعة مجانا",
                OEDetails = "اشتري قطعة و احصل على قطعة مجانا..",
                startDate = "23 Feb 19",
                EndDate = "28 Feb 19",
                OEimage = "offers22.png",
                lblTo = "إلى"


            },
            new ModelOE
            {
                IdOE = 2,
                IdMall = 1,
                idShowroom = 1,
                showroomName= "ألدو",
                OffersEvents = "2",
                OESubject = "اشتري اون لاين",
                OEDetails = "Celebrate with us Start online Service",
                startDate = "22 Feb 19",
                EndDate = "22 Feb 19",
                OEimage = "offers11.png",
                 lblTo = "إلى"

            },
            new ModelOE
            {
                IdOE = 3,
                IdMall = 1,
                idShowroom  =7,
                showroomName= "باتيل",
                OffersEvents = "1",
                OESubject = "غداء خاص",
                OEDetails = "غداء خاص : الاطفال مجانا",
                startDate = "20 Feb 19",
                EndDate = "25 Feb 19",
                OEimage = "Kidseatfree.png",
                lblTo = "إلى"

            },
            new ModelOE
            {
                IdOE = 4,
                IdMall = 1,
                idShowroom = 8,
                showroomName= "أرابيكا كافي",
                OffersEvents = "1",
                OESubject = "عيد الحب",
                OEDetails = "عيد الحب",
                startDate = "14 Feb 19",
                EndDate = "14 Feb 19",
                OEimage = "offers3.png",
                lblTo = "إلى"

            },
        };

        /// <summary>
        /// InitializeComponent must run before any named element (Searchbarn, LVshowrooms, Btnback
        /// and the labels) is touched, because it creates them. selectedMenu must not be null,
        /// because its DType and IdDType are read right away.
        /// </summary>
        public D1showRoomList(int ProjectSelected, ModelDirectory selectedMenu)


        {
            // The system bar is hidden, so going back depends on the Btnback tap handler.
            NavigationPage.SetHasNavigationBar(this, false);
            // This copies the device's text direction onto the page, so an Arabic device lays the
            // page out right to left.
            FlowDirection = Device.FlowDirection;
            // This keeps only the first two characters of the culture name. For example, "ar-SA"
            // becomes "ar" and "en-US" becomes "en". A culture name shorter than two characters
            // makes Substring throw.
            string deviceLanguage = CrossMultilingual.Current.DeviceCultureInfo.ToString().Substring(0, 2);
            // The language saved in settings. It is checked before the device language in the
            // chain below, so it overrides the device.
            string selectedLanguage = Settings.LanguageBtn;
           
            InitializeComponent();
            pselected = ProjectSelected;
            menuSelected = selectedMenu;
         

            // These texts come from the resource class and do not depend on the language branch
            // below, so they are set the same way whichever list is bound.
            Searchbarn.Placeholder = AppResources.AppResources.Searchbarholder;
            homepage.Text = AppResources.AppResources.homepageTitle;
            MallMappage.Text = AppResources.AppResources.MallMappage;
            Servicespage.Text = AppResources.AppResources.Servicespage;
            BoxSearch.Text = AppResources.AppResources.boxSearch;
            routToMall.Text = AppResources.AppResources.routToMall;
            // The heading is the category's own text, not a resource string.
            showType.Text = selectedMenu.DType;


            // The order of checks is saved "en", saved "ar", device "en", device "ar", then
            // English. For example, with no matching setting and device culture "ar-EG", the
            // Arabic list and the right arrow are used. With "fr-FR", English is used.
            if (selectedLanguage == "en")
            {
                // The back arrow image follows the reading direction: left for English, right for
                // Arabic.
                Btnback.Source = "left.png";
                // This keeps the records whose mall and category both match, then sorts them by
                // name with the default string comparer. The query is deferred and runs when the
                // ListView enumerates it. Equals on the int values compares numbers. If nothing
                // matches, the list is simply empty.
                LVshowrooms.ItemsSource = ShowDetalsEn.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(selectedMenu.IdDType)).OrderBy(user => user.showroomName);
            }

            else if (selectedLanguage == "ar")
            {
                // Arabic layout, so the back arrow points right.
                Btnback.Source = "right.png";
                // This is the same filter as the English branch, applied to the Arabic list.
                LVshowrooms.ItemsSource = ShowDetalsAr.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(selectedMenu.IdDType)).OrderBy(user => user.showroomName);
            }
            
            else if (deviceLanguage == "en")
            {
                // Device-language fallback when the saved setting is neither "en" nor "ar".
                Btnback.Source ="left.png";
                // This query is identical to the saved-English branch.
                LVshowrooms.ItemsSource = ShowDetalsEn.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(selectedMenu.IdDType)).OrderBy(user => user.showroomName);
            }
            else if (deviceLanguage == "ar")
            {
                
                // Device culture is Arabic, so the right-pointing arrow and the Arabic list are
                // used.
                Btnback.Source = "right.png";
                // This query is identical to the saved-Arabic branch.
                LVshowrooms.ItemsSource = ShowDetalsAr.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(selectedMenu.IdDType)).OrderBy(user => user.showroomName);
            }
            else
            {
                // Any other language falls back to English and the left arrow.
                Btnback.Source ="left.png";
                // This is the same English query used by the other English branches.
                LVshowrooms.ItemsSource = ShowDetalsEn.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(selectedMenu.IdDType)).OrderBy(user => user.showroomName);
            }



        }

        /// <summary>
        /// Returns to the previous page on the navigation stack.
        /// </summary>
        void Btnback_Tapped(System.Object sender, System.EventArgs e)
        {
            // The call is not awaited, so the handler returns before the pop animation ends.
            Navigation.PopAsync();
        }
        /// <summary>
        /// Opens the services page for the same mall.
        /// </summary>
        void Boxservices_Tapped(System.Object sender, System.EventArgs e)
        {
            // A new page is pushed on each tap, so repeated taps stack several copies.
            Navigation.PushAsync(new Services(pselected));
        }


        /// <summary>
        /// Shows a message using three resource strings instead of navigating.
        /// </summary>
        void Boxlocation_Tapped(System.Object sender, System.EventArgs e)
        {
            var alert = AppResources.AppResources.alertx;
            var message = AppResources.AppResources.messagex;
            var ok = AppResources.AppResources.okx;
            // The alert is not awaited, so the handler returns at once and the dialog closes
            // itself on its button.
            DisplayAlert(alert, message, ok);
        }

        /// <summary>
        /// Goes to the home page for the current mall.
        /// </summary>
        void Boxhome_Tapped(System.Object sender, System.EventArgs e)
        {

            // This pushes a new HomePage instead of popping back, so the navigation stack grows
            // with every tap.
            Navigation.PushAsync(new HomePage(pselected));
        }


        /// <summary>
        /// Clears the selection, so the row highlight does not stay and the same row can be tapped
        /// again. Setting null raises ItemSelected once more with a null item, and that second call
        /// just sets null again.
        /// </summary>
        async void LVshowrooms_ItemSelected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {

            ((ListView)sender).SelectedItem = null;
        }


        /// <summary>
        /// Opens the showRoomList page with the current mall number.
        /// </summary>
        void BoxSerach_Tapped(object sender, EventArgs e)
        {
            // A new instance is pushed on every tap, like the other navigation handlers.
            Navigation.PushAsync(new showRoomList(pselected));
        }




        /// <summary>
        /// This runs on every keystroke and rebuilds the whole query. The language is read again
        /// each time, so a changed setting takes effect on the next keystroke.
        /// </summary>
        void Searchbarn_TextChanged(object sender, TextChangedEventArgs e)
        {
            // This uses the same two-character culture prefix as the constructor, with the same
            // behaviour on short names.
            string deviceLanguage = CrossMultilingual.Current.DeviceCultureInfo.ToString().Substring(0, 2);
            // Saved language setting. As in the constructor, it is checked before the device
            // language.
            string selectedLanguage = Settings.LanguageBtn;

            // The branch order is the same as in the constructor, so the search always uses the
            // same language list that was bound first, unless the setting changed in between.
            if (selectedLanguage == "en")
            {
                // The arrow image is set again here and follows the same branch choice.
                Btnback.Source = "left.png";
                // Adds a case-insensitive prefix match on the name. The query reads
                // Searchbarn.Text, and a null value becomes "", which every name starts with, so
                // clearing the bar shows the whole category again. In category 1, typing "t"
                // leaves Tea and Tuna, while "ea" matches nothing, because only the start of the
                // name is compared.
                LVshowrooms.ItemsSource = ShowDetalsEn.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(menuSelected.IdDType) && (user.showroomName).ToLower().StartsWith((Searchbarn.Text ?? "").ToLower())).OrderBy(x => x.showroomName);
            }

            else if (selectedLanguage == "ar")
            {
                // Arabic branch chosen by the saved setting.
                Btnback.Source = "right.png";
                // Lowercasing leaves Arabic letters unchanged, so the prefix match here compares
                // the text as typed.
                LVshowrooms.ItemsSource = ShowDetalsAr.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(menuSelected.IdDType) && (user.showroomName).ToLower().StartsWith((Searchbarn.Text ?? "").ToLower())).OrderBy(x => x.showroomName);
            }
                        else if (deviceLanguage == "en")
            {
                // Device-language fallback for English.
                Btnback.Source ="left.png";
                // This is the same English search query.
                LVshowrooms.ItemsSource = ShowDetalsEn.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(menuSelected.IdDType) && (user.showroomName).ToLower().StartsWith((Searchbarn.Text ?? "").ToLower())).OrderBy(x => x.showroomName);
            }
            else if (deviceLanguage == "ar")
            {
                
                // Device-language fallback for Arabic.
                Btnback.Source = "right.png";
                // This is the same Arabic search query.
                LVshowrooms.ItemsSource = ShowDetalsAr.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(menuSelected.IdDType) && (user.showroomName).ToLower().StartsWith((Searchbarn.Text ?? "").ToLower())).OrderBy(x => x.showroomName);
            }
            else
            {
                // Any other language searches the English list.
                Btnback.Source ="left.png";
                // This is the English search query, the same as in the other English branches.
                LVshowrooms.ItemsSource = ShowDetalsEn.Where(user => (user.IdMall).Equals(pselected) && (user.IdType).Equals(menuSelected.IdDType) && (user.showroomName).ToLower().StartsWith((Searchbarn.Text ?? "").ToLower())).OrderBy(x => x.showroomName);
            }


        }


        /// <summary>
        /// Opens a map to the mall in the system's default handler.
        /// </summary>
        void BoxroutToMall_Tapped(System.Object sender, System.EventArgs e)
        {
            // The url starts empty and only a platform branch below fills it in.
            string url = "";
            // Device.OnPlatform runs only the action for the current platform. On any platform
            // other than these two, url stays empty and the Uri constructor below throws.
            Device.OnPlatform(
                 iOS: () =>
                 {
                     // iOS gets a short map link.
                     url = "https://goo.gl/maps/rtuRWGdXMvx";
                 },
                 Android: () =>
                 {
                     // Android gets a map address built from coordinates.
                     url = "https://www.google.com/maps/place/24.705835,46.688175";
                 });
            // The address is handed to the operating system, which picks the app that opens it.
            Device.OpenUri(new Uri(url));
        }
    }

}
