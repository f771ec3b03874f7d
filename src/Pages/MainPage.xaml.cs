/*
 * A login page puts localized text on its controls, then on each button click compares the entered
 * user name and password with the values held in Settings. A match swaps this page for a HomePage
 * in the navigation stack, while empty or non-matching input shows a localized alert. The loader
 * is shown only during the swap and hidden again in finally.
 */
using Plugin.Multilingual;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace solveto.Pages {
	
	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainPage : ContentPage {
		/// <summary>
		/// Passed to the HomePage constructor; it is set to 1 here and again at login.
		/// </summary>
		public int MallnameSelect;
		
		public MainPage()
		{
			FlowDirection = Device.FlowDirection;
			var deviceLanguage = CrossMultilingual.Current.DeviceCultureInfo.ToString ().Substring (0, 2);
			var selectedLanguage = Settings.LanguageBtn;
			// The localized text is assigned after InitializeComponent, because the named controls
			// exist only once it has run.
			InitializeComponent();
			MallnameSelect = 1;
			NavigationPage.SetHasNavigationBar (this, false);
			BtnLogin.Text = solveto.AppResources.AppResources.btnlogin;
			EntPassword.Placeholder = solveto.AppResources.AppResources.password;
			EntUserName.Placeholder = solveto.AppResources.AppResources.username;
			IndicatorM.Text = solveto.AppResources.AppResources.IndicatorM;
        }

		private async void BtnLogin_Clicked(object sender, System.EventArgs e)
		{
            try
            {
                if (EntUserName.Text == Settings.UserName && EntPassword.Text == Settings.Password)
                {
                    SLLoader.IsVisible = true;
                    MallnameSelect = 1;
                    // Inserting HomePage below this page and then popping leaves HomePage in this
                    // page's place, so Back cannot return to the login page.
                    Navigation.InsertPageBefore(new HomePage(MallnameSelect), this);
                    await Navigation.PopAsync();
                }
                else if (EntUserName.Text == "" || EntPassword.Text == "" || EntUserName.Text == null || EntPassword.Text == null)
                {
                    var alertx = solveto.AppResources.AppResources.alertx;
                    var okx = solveto.AppResources.AppResources.okx;
                    var UPR = solveto.AppResources.AppResources.UPR;
                    await DisplayAlert(alertx, UPR, okx);
                }
                else
                {
                    var alertx = solveto.AppResources.AppResources.alertx;
                    var okx = solveto.AppResources.AppResources.okx;
                    var UPR1 = solveto.AppResources.AppResources.UPR1;
                    await DisplayAlert(alertx, UPR1, okx);
                }
            }
            catch
            {
                SLLoader.IsVisible = false;
                // The exception is rethrown unchanged after the loader is hidden.
                throw;
            }
            finally
            {
                SLLoader.IsVisible = false;
            }

        }
	}
}
