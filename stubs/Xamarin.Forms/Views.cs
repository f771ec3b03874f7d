// Stands in for Xamarin.Forms, which is not served here: the views that solveto's XAML and code use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms
{
    public enum FlowDirection { MatchParent, LeftToRight, RightToLeft }

    public struct Color
    {
        readonly string name;

        Color(string name)
        {
            this.name = name;
        }

        public static readonly Color Default = new Color("Default");
        public static readonly Color Black = new Color("Black");
        public static readonly Color LightGray = new Color("LightGray");

        /// <summary>
        /// Prints the colour's name, where Xamarin.Forms prints its A, R, G, B and other
        /// components.
        /// </summary>
        public override string ToString() => name ?? "Default";
    }

    public class VisualElement : Element
    {
        bool isVisible = true;
        FlowDirection flowDirection;

        // No keyboard focus is modelled: the event never comes.
        public event EventHandler<FocusEventArgs> Focused { add { } remove { } }

        public bool IsVisible { get => isVisible; set => Set(ref isVisible, value); }

        public FlowDirection FlowDirection { get => flowDirection; set => Set(ref flowDirection, value); }
    }

    public class View : VisualElement
    {
        public IList<IGestureRecognizer> GestureRecognizers { get; } = new List<IGestureRecognizer>();
    }

    public interface IGestureRecognizer
    {
    }

    public class TapGestureRecognizer : Element, IGestureRecognizer
    {
        public event EventHandler Tapped;

        public void SendTapped(View sender)
        {
            Tapped?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class Label : View
    {
        string text;

        public string Text { get => text; set => Set(ref text, value); }
    }

    public class Entry : View
    {
        string text;
        string placeholder;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Placeholder { get => placeholder; set => Set(ref placeholder, value); }

        public string Text
        {
            get => text;
            set
            {
                var old = text;
                if (Set(ref text, value))
                    TextChanged?.Invoke(this, new TextChangedEventArgs(old, value));
            }
        }
    }

    public class Button : View
    {
        string text;

        public event EventHandler Clicked;

        public string Text { get => text; set => Set(ref text, value); }

        public void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract class ImageSource
    {
        public static ImageSource FromFile(string file) => new FileImageSource { File = file };

        /// <summary>
        /// Every string becomes a file source here; Xamarin.Forms makes a URI source from an
        /// absolute, non-file URI.
        /// </summary>
        public static implicit operator ImageSource(string file) => file == null ? null : FromFile(file);
    }

    public sealed class FileImageSource : ImageSource
    {
        public string File { get; set; }
    }

    public class Image : View
    {
        ImageSource source;

        public ImageSource Source { get => source; set => Set(ref source, value); }
    }

    public class BoxView : View
    {
    }

    public class ActivityIndicator : View
    {
    }

    [ContentProperty("Children")]
    public class Layout : View
    {
        /// <summary>
        /// Adding a view here sets no Parent, unlike Xamarin.Forms; the XAML loader sets it
        /// instead.
        /// </summary>
        public IList<View> Children { get; } = new List<View>();

        public override IEnumerable<Element> LogicalChildren => Children;
    }

    public class StackLayout : Layout
    {
    }

    public class Grid : Layout
    {
    }

    public class AbsoluteLayout : Layout
    {
    }

    [ContentProperty("Content")]
    public class ScrollView : View
    {
        public View Content { get; set; }

        public override IEnumerable<Element> LogicalChildren => Only(Content);
    }

    public class Cell : Element
    {
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        public View View { get; set; }

        public override IEnumerable<Element> LogicalChildren => Only(View);
    }

    public class DataTemplate
    {
        readonly Func<object> loadTemplate;

        public DataTemplate(Func<object> loadTemplate)
        {
            this.loadTemplate = loadTemplate;
        }

        public object CreateContent() => loadTemplate();
    }

    // One cell for each item, made from ItemTemplate, with the item as its binding context.
    public class ListView : View
    {
        IEnumerable itemsSource;
        DataTemplate itemTemplate;
        object selectedItem;

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        public IReadOnlyList<Cell> TemplatedItems { get; private set; } = new Cell[0];

        public IEnumerable ItemsSource { get => itemsSource; set { Set(ref itemsSource, value); MakeCells(); } }

        public DataTemplate ItemTemplate { get => itemTemplate; set { Set(ref itemTemplate, value); MakeCells(); } }

        public object SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Set(ref selectedItem, value))
                    ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value));
            }
        }

        void MakeCells()
        {
            if (itemsSource == null || itemTemplate == null)
            {
                TemplatedItems = new Cell[0];
                return;
            }
            TemplatedItems = itemsSource.Cast<object>().Select(item =>
            {
                var cell = (Cell)itemTemplate.CreateContent();
                cell.Parent = this;
                cell.BindingContext = item;
                return cell;
            }).ToList();
        }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public object SelectedItem { get; }

        public SelectedItemChangedEventArgs(object selectedItem)
        {
            SelectedItem = selectedItem;
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public string OldTextValue { get; }
        public string NewTextValue { get; }

        public TextChangedEventArgs(string oldTextValue, string newTextValue)
        {
            OldTextValue = oldTextValue;
            NewTextValue = newTextValue;
        }
    }

    public class FocusEventArgs : EventArgs
    {
        public VisualElement VisualElement { get; }
        public bool IsFocused { get; }

        public FocusEventArgs(VisualElement visualElement, bool isFocused)
        {
            VisualElement = visualElement;
            IsFocused = isFocused;
        }
    }
}
