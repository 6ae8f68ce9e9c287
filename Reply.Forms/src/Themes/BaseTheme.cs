/*
 * Fills the shared Theme settings with one fixed palette and one set of paddings and border widths
 * for each kind of panel. Every assignment goes through the Theme type name, so the values live in
 * static members shared across the app rather than in this instance. Nothing here takes effect
 * until setThemeValues is called. Each call overwrites whatever an earlier theme wrote, and a
 * subclass that overrides the method can replace these values. Platform-specific paddings are
 * resolved once, at the moment of the call, through Device.OnPlatform.
 */
using Xamarin.Forms;

namespace Reply.Forms.Themes
{
    /// <summary>
    /// Concrete theme whose only behaviour is its override of setThemeValues.
    /// </summary>
    public class BaseTheme : Theme
    {
        /// <summary>
        /// Adds no setup of its own, so creating a BaseTheme does not by itself change any Theme
        /// value.
        /// </summary>
        public BaseTheme()
        {
        }

        /// <summary>
        /// Assigns every value in one pass with no reads or conditions. The result therefore does
        /// not depend on earlier state, and repeated calls on the same platform give the same
        /// values.
        /// </summary>
        public override void setThemeValues()
        {
            // Color.FromHex reads eight hex digits as alpha, red, green and blue, so the leading
            // FF in these strings makes the colors fully opaque.
            Theme.NavigationPageTextColor = Color.FromHex("FF004C80");
            Theme.NavigationPageBarBackgroundColor = Color.FromHex("FFDF9C42");
            Theme.NavigationPageBarForegroundColor = Color.FromHex("FF004C54");
            Theme.ContentBackgroundColor = Color.FromHex("FFE4E3E5");
            // Uses the same red, green and blue digits as ContentBackgroundColor but alpha 55
            // instead of FF, so the overlay is a partly transparent version of the content
            // background.
            Theme.OverlayColor = Color.FromHex("55E4E3E5");
            Theme.PrimaryPanelBackgroundColor = Color.FromHex("FFDF9C42");
            Theme.PrimaryPanelTextColor = Color.White;
            Theme.PrimaryPanelFontFamily = string.Empty;
            Theme.PrimaryPanelFontFamilyBold = string.Empty;
            // A four-argument Thickness is left, top, right, bottom: 5 on each side horizontally
            // and 15 above and below. The secondary, info and hint panels repeat the same padding.
            Theme.PrimaryPanelPadding = new Thickness(5, 15, 5, 15);
            Theme.SecondaryPanelBackgroundColor = Color.FromHex("FF004C54");
            Theme.SecondaryPanelTextColor = Color.White;
            Theme.SecondaryPanelFontFamily = string.Empty;
            Theme.SecondaryPanelFontFamilyBold = string.Empty;
            Theme.SecondaryPanelPadding = new Thickness(5, 15, 5, 15);
            Theme.InfoPanelBackgroundColor = Color.FromHex("FF004C54");
            Theme.InfoPanelTextColor = Color.White;
            Theme.InfoPanelFontFamily = string.Empty;
            Theme.InfoPanelPadding = new Thickness(5, 15, 5, 15);
            Theme.HintPanelBackgroundColor = Color.FromHex("FF004C54");
            // Has only six hex digits, which FromHex reads as red, green and blue with full
            // opacity.
            Theme.HintPanelTextColor = Color.FromHex("818181");
            Theme.HintPanelFontFamily = string.Empty;
            Theme.HintPanelPadding = new Thickness(5, 15, 5, 15);
            Theme.TextInputPanelBackgroundColor = Color.Transparent;
            Theme.TextInputPanelInputBackgroundColor = Color.White;
            Theme.TextInputPanelTextColor = Color.Black;
            Theme.TextInputPanelContentBorderColor = Color.FromHex("FFDF9C42");
            Theme.TextInputPanelTitlePrivacy = Color.FromHex("005494");
            Theme.TextInputPanelContentBorder = new Thickness(1, 1, 1, 1);
            Theme.TextInputPanelHasBorder = false;
            Theme.TextInputPanelFontFamily = string.Empty;
            Theme.TextInputPanelFontFamilyBold = string.Empty;
            Theme.TextInputPanelPadding = new Thickness(10, 0, 10, 0);
            Theme.TextInputPanelTitlePadding = new Thickness(10, 0, 0, 0);
            // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order and
            // returns the one for the running platform. For example, on Android this yields left
            // 5, top 10, right 0, bottom 10, while the third platform gets only the 5 left inset.
            Theme.TextInputPanelContentPadding = Device.OnPlatform(new Thickness(5, 10, 0, 10), new Thickness(5, 10, 0, 10), new Thickness(5, 0, 0, 0));
            Theme.ImagePanelBackgroundColor = Color.Transparent;
            Theme.ImagePanelTitlePadding = new Thickness(10, 5, 0, 0);
            Theme.ImagePanelFontFamily = string.Empty;
            Theme.ImagePanelContentBorderColor = Color.FromHex("FFDF9C42");
            Theme.ImagePanelContentBorder = new Thickness(1, 1, 1, 1);
            // Here only Android gets 10 on all four sides, while iOS and the third platform keep
            // 10 left and right with no vertical padding. Image input panel content uses the same
            // triple.
            Theme.ImagePanelContentPadding = Device.OnPlatform(new Thickness(10, 0, 10, 0), new Thickness(10, 10, 10, 10), new Thickness(10, 0, 10, 0));
            Theme.ImagePanelImageBackgroundColor = Color.White;
            Theme.ImagePanelTextColor = Color.Black;
            Theme.ImagePanelTitleColor = Color.White;
            Theme.ImagePanelPadding = new Thickness(10, 0, 10, 0);
            Theme.ImagePanelTitleBackgroundColor = Color.White;
            Theme.ImageInputPanelBackgroundColor = Color.Transparent;
            Theme.ImageInputPanelImageBackgroundColor = Color.White;
            Theme.ImageInputPanelTextColor = Color.Black;
            Theme.ImageInputPanelContentBorderColor = Color.FromHex("FFDF9C42");
            Theme.ImageInputPanelContentBorder = new Thickness(1, 1, 1, 1);
            Theme.ImageInputPanelFontFamily = string.Empty;
            Theme.ImageInputPanelFontFamilyBold = string.Empty;
            Theme.ImageInputPanelPadding = new Thickness(10, 10, 10, 0);
            Theme.ImageInputPanelTitlePadding = new Thickness(10, 10, 0, 0);
            Theme.ImageInputPanelContentPadding = Device.OnPlatform(new Thickness(10, 0, 10, 0), new Thickness(10, 10, 10, 10), new Thickness(10, 0, 10, 0));
            Theme.ResultPanelBackgroundColor = Color.Transparent;
            Theme.ResultPanelResultBackgroundColor = Color.White;
            Theme.ResultPanelTextColor = Color.Black;
            Theme.ResultPanelContentBorderColor = Color.FromHex("FFDF9C42");
            Theme.ResultPanelContentBorder = new Thickness(1, 1, 1, 1);
            Theme.ResultPanelFontFamily = string.Empty;
            Theme.ResultPanelPadding = new Thickness(10, 0, 10, 0);
            Theme.ResultPanelTitlePadding = new Thickness(10, 10, 0, 0);
            // Result, details and summary content share this triple: Android's top and bottom of
            // 20 are double the 10 used on the other two platforms.
            Theme.ResultPanelContentPadding = Device.OnPlatform(new Thickness(5, 10, 0, 10), new Thickness(5, 20, 0, 20), new Thickness(5, 10, 0, 10));
            Theme.DetailsPanelBackgroundColor = Color.Transparent;
            Theme.DetailsPanelTitleBackgroundColor = Color.FromHex("FF004C54");
            Theme.DetailsPanelDetailsBackgroundColor = Color.White;
            Theme.DetailsPanelTextColor = Color.White;
            Theme.DetailsPanelDetailsTextColor = Color.Black;
            Theme.DetailsPanelContentBorderColor = Color.White;
            // The border width is zero on every side here and for the summary panel, unlike the
            // one-unit borders of the text input, image, image input, result, select and date
            // panels.
            Theme.DetailsPanelContentBorder = new Thickness(0, 0, 0, 0);
            Theme.DetailsPanelFontFamily = string.Empty;
            Theme.DetailsPanelPadding = new Thickness(10, 0, 10, 0);
            Theme.DetailsPanelTitlePadding = new Thickness(10, 10, 10, 0);
            Theme.DetailsPanelContentPadding = Device.OnPlatform(new Thickness(5, 10, 0, 10), new Thickness(5, 20, 0, 20), new Thickness(5, 10, 0, 10));
            Theme.SummaryPanelBackgroundColor = Color.Transparent;
            Theme.SummaryPanelTitleBackgroundColor = Color.FromHex("FF004C54");
            Theme.SummaryPanelSummaryBackgroundColor = Color.FromHex("FF004C54");
            Theme.SummaryPanelTextColor = Color.White;
            Theme.SummaryPanelSummaryTextColor = Color.White;
            Theme.SummaryPanelContentBorderColor = Color.FromHex("FF004C54");
            Theme.SummaryPanelContentBorder = new Thickness(0, 0, 0, 0);
            Theme.SummaryPanelFontFamily = string.Empty;
            Theme.SummaryPanelPadding = new Thickness(10, 0, 10, 0);
            Theme.SummaryPanelTitlePadding = new Thickness(10, 10, 10, 0);
            Theme.SummaryPanelContentPadding = Device.OnPlatform(new Thickness(5, 10, 0, 10), new Thickness(5, 20, 0, 20), new Thickness(5, 10, 0, 10));
            Theme.ImageButtonFontFamily = string.Empty;
            Theme.ImageButtonTextColor = Color.White;
            Theme.SelectInputPanelBackgroundColor = Color.Transparent;
            Theme.SelectInputPanelInputBackgroundColor = Color.White;
            Theme.SelectInputPanelTextColor = Color.Black;
            Theme.SelectInputPanelHasBorder = false;
            Theme.SelectInputPanelContentHasShadow = false;
            Theme.SelectInputPanelFontFamily = string.Empty;
            Theme.SelectInputPanelFontFamilyBold = string.Empty;
            Theme.SelectInputPanelContentBorderColor = Color.FromHex("FFDF9C42");
            Theme.SelectInputPanelContentBorder = new Thickness(1, 1, 1, 1);
            Theme.SelectInputPanelPadding = new Thickness(10, 0, 10, 0);
            Theme.SelectInputPanelTitlePadding = new Thickness(10, 0, 0, 0);
            // Select and date input content use the same triple, which differs from text input
            // only in its iOS top padding: 15 instead of 10.
            Theme.SelectInputPanelContentPadding = Device.OnPlatform(new Thickness(5, 15, 0, 10), new Thickness(5, 10, 0, 10), new Thickness(5, 0, 0, 0));
            Theme.DateInputPanelBackgroundColor = Color.Transparent;
            Theme.DateInputPanelInputBackgroundColor = Color.White;
            Theme.DateInputPanelTextColor = Color.Black;
            Theme.DateInputPanelHasBorder = false;
            Theme.DateInputPanelFontFamily = string.Empty;
            Theme.DateInputPanelFontFamilyBold = string.Empty;
            Theme.DateInputPanelContentBorderColor = Color.FromHex("FFDF9C42");
            Theme.DateInputPanelContentBorder = new Thickness(1, 1, 1, 1);
            Theme.DateInputPanelPadding = new Thickness(10, 0, 10, 0);
            Theme.DateInputPanelTitlePadding = new Thickness(10, 0, 0, 0);
            // This is the last assignment. A new Theme member that is not added to this method
            // keeps whatever value it had before the call.
            Theme.DateInputPanelContentPadding = Device.OnPlatform(new Thickness(5, 15, 0, 10), new Thickness(5, 10, 0, 10), new Thickness(5, 0, 0, 0));
        }
    }
}
