// Stands in for Xamarin.Forms, which is not served here: the application, pages and navigation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class Application : Element
    {
        public Page MainPage { get; set; }
    }

    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }

        Task PushAsync(Page page);

        Task<Page> PopAsync();

        void InsertPageBefore(Page page, Page before);
    }

    public class Page : VisualElement
    {
        /// <summary>
        /// Throws here outside a NavigationPage, while Xamarin.Forms always gives a page a
        /// navigation object.
        /// </summary>
        public INavigation Navigation => this as INavigation ?? (Parent as Page)?.Navigation
            ?? throw new InvalidOperationException("Navigation needs the page to be inside a NavigationPage.");

        // The device shows the alert; the user presses its one button.
        public Task DisplayAlert(string title, string message, string cancel)
        {
            // Recorded and completed at once, while Xamarin.Forms completes the task only when the
            // user dismisses the alert.
            Device.Handed.Add($"alert: {title} | {message} | {cancel}");
            return Task.CompletedTask;
        }
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        public View Content { get; set; }

        public override IEnumerable<Element> LogicalChildren => Only(Content);
    }

    public class NavigationPage : Page, INavigation
    {
        readonly List<Page> stack = new List<Page>();

        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar");

        public NavigationPage(Page root)
        {
            root.Parent = this;
            stack.Add(root);
        }

        public Page CurrentPage => stack[stack.Count - 1];

        public IReadOnlyList<Page> NavigationStack => stack.ToList();

        public static void SetHasNavigationBar(BindableObject page, bool value)
        {
            page.SetValue(HasNavigationBarProperty, value);
        }

        public Task PushAsync(Page page)
        {
            page.Parent = this;
            stack.Add(page);
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync()
        {
            if (stack.Count == 1)
                return Task.FromResult<Page>(null);
            var page = CurrentPage;
            stack.RemoveAt(stack.Count - 1);
            page.Parent = null;
            return Task.FromResult(page);
        }

        public void InsertPageBefore(Page page, Page before)
        {
            var index = stack.IndexOf(before);
            if (index < 0)
                throw new ArgumentException("The page to insert before is not on the navigation stack.", nameof(before));
            page.Parent = this;
            stack.Insert(index, page);
        }
    }
}
