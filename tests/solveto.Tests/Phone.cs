/*
 * Starts App afresh for each test and acts on whatever page is on top of the navigation stack. The
 * constructor first resets the static state that tests share, the UI culture,
 * Settings.LanguageBtn, Device.Handed and the permissions object, and only then builds App, so App
 * starts from those values. Because that state is shared, the assembly attribute runs tests one at
 * a time. Find, Type, Tap, Select and Rows all look names up on Top, so after a navigation they
 * act on the new page.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Plugin.Permissions;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solveto.Tests
{
    // Plays a new phone: starts App as a phone does, then types, taps and picks on the page on top.
    public class Phone
    {
        public App App { get; }

        /// <summary>
        /// The cast expects App to set a NavigationPage as MainPage; anything else throws
        /// InvalidCastException.
        /// </summary>
        public NavigationPage Navigation => (NavigationPage)App.MainPage;

        public Page Top => Navigation.CurrentPage;

        public Phone(string culture = "en-US", string languageBtn = "")
        {
            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            Settings.LanguageBtn = languageBtn;
            Device.Handed.Clear();
            // A new permissions object keeps answers stored by one test from carrying into the
            // next.
            CrossPermissions.Current = new PermissionsImplementation();
            App = new App();
        }

        public Phone LogIn()
        {
            Type("EntUserName", "admin");
            Type("EntPassword", "112233");
            // Leaves HomePage on top when the login is accepted; otherwise the login page stays
            // and an alert is handed.
            Tap("BtnLogin");
            return this;
        }

        /// <summary>
        /// Only names on the top page are searched; pages lower in the stack are not seen.
        /// </summary>
        public T Find<T>(string name) => Top.FindByName<T>(name);

        public void Type(string entry, string text) => Find<Entry>(entry).Text = text;

        /// <summary>
        /// A name may be a Button, which is clicked, or a TapGestureRecognizer, whose tap is sent
        /// with its parent view as the sender; any other element fails the cast.
        /// </summary>
        public void Tap(string name)
        {
            var found = Find<Element>(name);
            if (found is Button button)
                button.SendClicked();
            else
                ((TapGestureRecognizer)found).SendTapped((View)found.Parent);
        }

        public void Select(string list, int row)
        {
            var listView = Find<ListView>(list);
            // Picks the row's bound item as SelectedItem, the same object a user's pick selects.
            listView.SelectedItem = listView.TemplatedItems[row].BindingContext;
        }

        // What each row of the list shows: its labels' texts.
        public string[] Rows(string list) =>
            Find<ListView>(list).TemplatedItems.Select(cell => string.Join(" | ", Labels(cell))).ToArray();

        /// <summary>
        /// Collects non-empty Label texts depth-first through LogicalChildren, a parent before its
        /// children; for example, labels "Offers Details", "" and "To" give two texts, so an empty
        /// label adds no empty slot to a row.
        /// </summary>
        static IEnumerable<string> Labels(Element element) =>
            (element is Label label && !string.IsNullOrEmpty(label.Text) ? new[] { label.Text } : Enumerable.Empty<string>())
                .Concat(element.LogicalChildren.SelectMany(Labels));
    }
}
