using Reply.Forms.Themes;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace Reply.Forms
{
    public static class ReplyForms
    {
        /// <summary>
        /// Fills the theme's values and makes it the current theme; run it before any page is built.
        /// </summary>
        public static void Init(Theme theme)
        {
            theme.setThemeValues();
            Theme.applyTheme(theme);
        }
    }
}
