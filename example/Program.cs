// Plays the phone's part, as no phone runs here: loads App, shows the page on top of the navigation stack,
// and hands it the user's typing and taps, one line at a time from standard input (see the README).
using System.Globalization;
using Xam.Plugin.TabView;
using Xamarin.Forms;

// A phone always has a language: with none in LANG, the phone is in English.
if (CultureInfo.CurrentUICulture.Name == "")
    CultureInfo.CurrentUICulture = new CultureInfo("en-US");
var navigation = (NavigationPage)new solveto.App().MainPage;
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
    // Splits into at most three parts, so "type Email a b" gives the entry "a b".
    var words = line.Split(' ', 3);
    var found = words.Length > 1 ? navigation.CurrentPage.FindByName(words[1]) : null;
    // This is -1 when the third part is absent or not a number, which fails the select and tab
    // guards.
    var number = words.Length > 2 && int.TryParse(words[2], out var n) ? n : -1;
    // Cases are tried in order, so a Button is clicked before the general View case is reached; a
    // wrong element type or a failed guard falls to default.
    switch (words[0], found)
    {
        case ("back", _):
            await navigation.PopAsync();
            break;
        case ("type", Entry entry):
            // With no text the entry is set to empty, which raises TextChanged unless it already
            // held the empty string.
            entry.Text = words.Length > 2 ? words[2] : "";
            break;
        case ("tap", Button button):
            button.SendClicked();
            break;
        case ("tap", TapGestureRecognizer recognizer):
            // The XAML loader made the view holding the recognizer its Parent, and that view
            // becomes the sender.
            recognizer.SendTapped((View)recognizer.Parent);
            break;
        case ("tap", View view) when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
            view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
            break;
        case ("select", ListView list) when number >= 0 && number < list.TemplatedItems.Count:
            // ItemSelected fires only if this row's item differs from the current selection.
            list.SelectedItem = list.TemplatedItems[number].BindingContext;
            break;
        case ("tab", TabViewControl tabs) when number >= 0 && number < tabs.ItemSource.Count:
            tabs.SelectedTabIndex = number;
            break;
        default:
            Console.WriteLine($"nothing on {navigation.CurrentPage.GetType().Name} for: {line}");
            break;
    }
    Show();
}

void Show()
{
    // Each step prints the page's type, its visible lines, then what the device was handed since
    // the last step; Clear keeps those from repeating.
    Console.WriteLine("== " + navigation.CurrentPage.GetType().Name);
    foreach (var shown in Lines(navigation.CurrentPage))
        Console.WriteLine(shown);
    foreach (var handed in Device.Handed)
        Console.WriteLine(handed);
    Device.Handed.Clear();
}

// What the element and those inside it show, in the XAML's order.
IEnumerable<string> Lines(Element element)
{
    if (element is VisualElement { IsVisible: false })
        yield break;
    // The XAML loader sets StyleId from x:Name, so unnamed elements show their type name.
    var name = element.StyleId ?? element.GetType().Name;
    switch (element)
    {
        case Label { Text: { Length: > 0 } text }:
            yield return $"{name}: {text}";
            break;
        case Entry entry when !string.IsNullOrEmpty(entry.Text) || entry.Placeholder != null:
            yield return $"{name}: {(string.IsNullOrEmpty(entry.Text) ? $"[{entry.Placeholder}]" : entry.Text)}";
            break;
        case Button { Text: not null } button:
            yield return $"{name}: {button.Text}";
            break;
        case Image { StyleId: not null, Source: FileImageSource source }:
            yield return $"{name}: {source.File}";
            break;
        case ListView list:
            // Each row joins its cell's values with " | ", dropping their "name: " prefixes:
            // "Title: A" and "Price: 3" give "Items[0]: A | 3".
            for (var row = 0; row < list.TemplatedItems.Count; row++)
                yield return $"{name}[{row}]: {string.Join(" | ", Lines(list.TemplatedItems[row]).Select(shown => shown.Substring(shown.IndexOf(": ") + 2)))}";
            yield break;
        case TabViewControl tabs:
            // Every tab header with its colour, then only the selected tab's content.
            foreach (var tab in tabs.ItemSource)
                yield return $"{tab.StyleId ?? nameof(TabItem)}: {tab.HeaderText} ({tab.HeaderTextColor})";
            foreach (var shown in Lines(tabs.ItemSource[tabs.SelectedTabIndex].Content))
                yield return shown;
            yield break;
    }
    foreach (var child in element.LogicalChildren)
        foreach (var shown in Lines(child))
            yield return shown;
}
