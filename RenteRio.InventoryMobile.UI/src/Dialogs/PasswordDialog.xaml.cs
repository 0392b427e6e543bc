/*
 * Asks for the password of the account passed in, showing its ID and either its stored picture or
 * a fallback glyph. On OK, OnClosing checks the typed password with the authentication service; a
 * failure clears the entry and shows an error, and a success fills User. Pressing Enter in the
 * password field also sets the OK result.
 */
using RenteRio.Mobitools.Services.Abstractions.Authentication;
using RenteRio.WinMENTOR.API.Models.Security;
using RenteRio.XamarinForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RenteRio.InventoryMobile.UI.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordDialog : BaseMessageDialog
    {
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create
            (
                "ImageSource",
                typeof(ImageSource),
                typeof(ImageSource),
                null,
                BindingMode.OneWay
            );
        public ImageSource ImageSource
        {
            set
            {
                SetValue(ImageSourceProperty, value);
            }
            get
            {
                return (ImageSource)GetValue(ImageSourceProperty);
            }
        }
        /// <summary>
        /// Set only after a successful login in OnClosing; stays null if the dialog is cancelled or
        /// a login never succeeds.
        /// </summary>
        public AuthenticatedUser User { get; private set; }
        private User _user;
        public PasswordDialog(User user) : base(DialogIcon.KeyLock, (DialogButtonType.OK, "Bine"),
            (DialogButtonType.Cancel, "Renunță"))
        {
            InitializeComponent();
            Title = "Introduceți parola";
            lbMessage.Text = user.UserID;
            // A null picture falls back to a fixed-size label drawn from the icon font.
            if (user.Img != null)
            {
                Image img = new Image() { HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Start, WidthRequest = 60, HeightRequest = 60 };
                var imgSteam = new System.IO.MemoryStream(user.Img);
                // The factory returns the same MemoryStream instance each time it is called, not a
                // fresh stream over the bytes.
                img.Source = ImageSource.FromStream(() => imgSteam);
                frameImage.Content = img;
            }
            else
            {
                frameImage.Content = new Label { Text = "\uF84E", FontSize = 80, FontFamily = "Icons", HorizontalOptions = LayoutOptions.Center, TextColor = Color.DarkGray, VerticalOptions = LayoutOptions.Center };
            }
            // Kept so OnClosing can pass the full account to LoginAsync.
            _user = user;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            entryPassword.Focus();
        }
        protected override async System.Threading.Tasks.Task<bool> OnClosing(DialogButtonType result)
        {
            if (result == DialogButtonType.OK)
            {
                var loginResult = await App.AuthenticationService.LoginAsync(_user, entryPassword.Text);
                // A failed login returns false without reaching base.OnClosing, and User keeps its
                // earlier value.
                if (!loginResult.Success)
                {
                    entryPassword.Text = "";
                    await ErrorDialog.Show(Navigation, "Eroare autentificare", loginResult.ErrorMessage, false, "Renunță", "Reîncearcă");
                    return false;
                }
                User = loginResult;
            }
            // Cancel skips authentication and goes straight to the base handling.
            return await base.OnClosing(result);
        }
        void entryPassword_Completed(System.Object sender, System.EventArgs e)
        {
            SetResult(DialogButtonType.OK);
        }
    }
}
