/*
 * Sets the app's visual theme by overriding setThemeValues on BaseTheme. It calls the base method
 * first and then overwrites selected colours, fonts, images, borders and padding on the shared
 * Theme object. Every font comes from Configuration's FontFamily or BoldFontFamily, so changing
 * those two settings restyles all the panel types listed here. Colours are given as hex strings.
 */
using Xamarin.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Themes;
using MyTravelApp.Models;

namespace MyTravelApp.MVVM.Themes
{
    public class ElmeliaItalyTheme : BaseTheme
    {
		public override void setThemeValues ()
		{
            // The base call must come first, because the assignments below are meant to replace
            // the defaults it sets.
            base.setThemeValues();      

			//NavigationPage
			Theme.NavigationPageTextColor = Color.FromHex("FF004C80");
			// Color.FromHex reads eight hex digits as alpha, then red, green and blue, so the
			// leading FF makes each colour fully opaque.
			Theme.NavigationPageBarBackgroundColor = Color.FromHex("FFFFFFFF");
			Theme.NavigationPageBarForegroundColor = Color.FromHex("FF004C80");
			Theme.ContentBackgroundColor = Color.FromHex("FFE4E3E5");

			//PrimaryPanel
			Theme.PrimaryPanelBackgroundColor = Color.FromHex("FF004C80");
			Theme.PrimaryPanelFontFamily = Configuration.Get().FontFamily;
			Theme.PrimaryPanelFontFamilyBold = Configuration.Get().BoldFontFamily;

			//SecondaryPanel
			Theme.SecondaryPanelBackgroundColor = Color.FromHex("FF004C80");
			Theme.SecondaryPanelFontFamily = Configuration.Get().FontFamily;
			Theme.SecondaryPanelFontFamilyBold = Configuration.Get().BoldFontFamily;

			//InfoPanel
			Theme.InfoPanelBackgroundColor = Color.FromHex("FF004C80");
			Theme.InfoPanelFontFamily = Configuration.Get().FontFamily;

            //TextInputPanel
			Theme.TextInputPanelContentBorderColor = Color.FromHex("FFAAABAB");
			Theme.TextInputPanelFontFamily = Configuration.Get().FontFamily;
			Theme.TextInputPanelFontFamilyBold = Configuration.Get().BoldFontFamily;

            //ImageInputPanel
			Theme.ImageInputPanelContentBorderColor = Color.FromHex("FFAAABAB");
			Theme.ImageInputPanelFontFamily = Configuration.Get().FontFamily;
			Theme.ImageInputPanelFontFamilyBold = Configuration.Get().BoldFontFamily;

			//ResultPanel
			Theme.ResultPanelContentBorderColor = Color.FromHex("FFAAABAB");
			Theme.ResultPanelFontFamily = Configuration.Get().FontFamily;

			//DetailsPanel
			Theme.DetailsPanelTitleBackgroundColor = Color.FromHex("FF004C80");
			Theme.DetailsPanelContentBorderColor = Color.FromHex("FF004C80");
			Theme.DetailsPanelFontFamily = Configuration.Get().FontFamily;

			//SummaryPanel
			Theme.SummaryPanelTitleBackgroundColor = Color.FromHex("FF004C80");
			Theme.SummaryPanelContentBorderColor = Color.FromHex("FF004C80");
			Theme.SummaryPanelSummaryBackgroundColor = Color.FromHex("FF004C80");
			Theme.SummaryPanelFontFamily = Configuration.Get().FontFamily;

			//ImageButtonWithText
			Theme.ImageButtonFontFamily = Configuration.Get().FontFamily;

			//SelectInputPanel
			Theme.SelectInputPanelFontFamily = Configuration.Get().FontFamily;
			Theme.SelectInputPanelFontFamilyBold = Configuration.Get().BoldFontFamily;
			Theme.SelectInputPanelContentBorderColor = Color.FromHex("FFAAABAB");

			//DateInputPanel
			Theme.DateInputPanelFontFamily = Configuration.Get().FontFamily;
			Theme.DateInputPanelFontFamilyBold = Configuration.Get().BoldFontFamily;
			Theme.DateInputPanelContentBorderColor = Color.FromHex("FFAAABAB");

			//TextPanel
			Theme.TextPanelBackground = ImageSource.FromFile("label_white_small.png");
			Theme.TextNotePanelBackground = ImageSource.FromFile("label_white_big.png");
			// With six digits, FromHex reads the value as RGB only, and the colour is fully
			// opaque.
			Theme.TextPanelDescriptionColor = Color.FromHex("030303");
			Theme.TextPanelTitleColor = Color.FromHex("5B5B5B");
			Theme.TextPanelFontFamily = Configuration.Get().FontFamily;
			Theme.TextPanelFontFamilyBold = Configuration.Get().BoldFontFamily;

			//ImagePanel
			Theme.ImagePanelFontFamily = Configuration.Get().FontFamily;
			Theme.ImagePanelContentBorderColor = Color.FromHex("FFAAABAB");
			// The Thickness arguments are left, top, right and bottom, so this gives a one-unit
			// border on all four sides.
			Theme.ImagePanelContentBorder = new Thickness(1, 1, 1, 1);
			Theme.ImagePanelImageBackgroundColor = Color.White;
			Theme.ImagePanelTitleColor = Color.FromHex("5B5B5B");
			// Adds five units of padding on the left and right, and none at the top or bottom.
			Theme.ImagePanelPadding = new Thickness (5, 0, 5, 0);
			Theme.ImagePanelTextColor = Color.FromHex("5B5B5B");
		}


    }
}
