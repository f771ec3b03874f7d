// Stands in for Xam.Plugin.TabView, which is not served here: tabs with headers, one shown at a time.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Xam.Plugin.TabView
{
    public class TabViewControl : View
    {
        int selectedTabIndex;

        public ObservableCollection<TabItem> ItemSource { get; } = new ObservableCollection<TabItem>();

        // The user picks a tab; PropertyChanged tells of it.
        public int SelectedTabIndex { get => selectedTabIndex; set => Set(ref selectedTabIndex, value); }

        public override IEnumerable<Element> LogicalChildren => ItemSource;
    }

    [ContentProperty("Content")]
    public class TabItem : Element
    {
        string headerText;
        Color headerTextColor = Color.Default;

        public string HeaderText { get => headerText; set => Set(ref headerText, value); }

        public Color HeaderTextColor { get => headerTextColor; set => Set(ref headerTextColor, value); }

        public View Content { get; set; }

        public override IEnumerable<Element> LogicalChildren => Only(Content);
    }
}
