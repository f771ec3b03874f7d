/*
 * Starts the app with a NavigationPage whose first page is Pages.MainPage.
 */
using Xamarin.Forms;

namespace solveto
{
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new Pages.MainPage());
        }
    }
}
