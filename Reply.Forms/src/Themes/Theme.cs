/*
 * Holds the app's visual settings as static fields grouped by panel kind, plus a static reference
 * to the active Theme. The settings are colours, font family names, paddings, borders, flags and
 * background images. Concrete subclasses implement setThemeValues. applyTheme only records a theme
 * in Current. It never calls setThemeValues or changes a field, so readers see whatever values
 * were last assigned.
 */
using Xamarin.Forms;

namespace Reply.Forms.Themes {
	public abstract class Theme {

		/// <summary>
		/// Assigned only by applyTheme and null until then. Being static, it holds one current
		/// theme for the whole app.
		/// </summary>
		public static Theme Current;

		/// <summary>
		/// All settings are static, so they belong to the Theme type rather than to an instance.
		/// Every subclass writes the same storage, and the last assignment wins.
		/// </summary>
		public static Color NavigationPageTextColor;
		public static Color NavigationPageBarBackgroundColor;
		public static Color NavigationPageBarForegroundColor;

		/// <summary>
		/// Page-wide colours that sit outside any panel group.
		/// </summary>
		public static Color ContentBackgroundColor;
		public static Color OverlayColor;

		#region PrimaryPanel
		/// <summary>
		/// Each panel group follows one pattern: background and text colours, font family names and
		/// Thickness paddings. Unassigned strings are null, and unassigned Thickness values are
		/// zero on every side.
		/// </summary>
		public static Color PrimaryPanelBackgroundColor;
		public static Color PrimaryPanelTextColor;
		public static string PrimaryPanelFontFamily;
		public static string PrimaryPanelFontFamilyBold;
		public static Thickness PrimaryPanelPadding;
		#endregion

		#region SecondaryPanel
		public static Color SecondaryPanelBackgroundColor;
		public static Color SecondaryPanelTextColor;
		public static string SecondaryPanelFontFamily;
		public static string SecondaryPanelFontFamilyBold;
		public static Thickness SecondaryPanelPadding;
		#endregion

		#region InfoPanel
		/// <summary>
		/// InfoPanel and HintPanel have no bold font and no border settings, unlike the input
		/// panels.
		/// </summary>
		public static Color InfoPanelBackgroundColor;
		public static Color InfoPanelTextColor;
		public static string InfoPanelFontFamily;
		public static Thickness InfoPanelPadding;
		#endregion

		#region HintPanel
		public static Color HintPanelBackgroundColor;
		public static Color HintPanelTextColor;
		public static string HintPanelFontFamily;
		public static Thickness HintPanelPadding;
		#endregion

		#region TextInputPanel
		/// <summary>
		/// Input panels split padding into panel, title and content parts. Each pairs a
		/// ContentBorder Thickness with a ContentBorderColor.
		/// </summary>
		public static Color TextInputPanelBackgroundColor;
		public static Color TextInputPanelInputBackgroundColor;
		public static Color TextInputPanelTextColor;
		public static Color TextInputPanelTitlePrivacy;
		public static Color TextInputPanelContentBorderColor;
		public static Thickness TextInputPanelContentBorder;
		/// <summary>
		/// Bool flags such as this one are false until a subclass assigns them.
		/// </summary>
		public static bool TextInputPanelHasBorder;
		public static string TextInputPanelFontFamily;
		public static string TextInputPanelFontFamilyBold;
		public static Thickness TextInputPanelPadding;
		public static Thickness TextInputPanelTitlePadding;
		public static Thickness TextInputPanelContentPadding;
		#endregion

		#region ImageInputPanel
		public static Color ImageInputPanelBackgroundColor;
		public static Color ImageInputPanelImageBackgroundColor;
		public static Color ImageInputPanelTextColor;
		public static Color ImageInputPanelContentBorderColor;
		public static Thickness ImageInputPanelContentBorder;
		public static string ImageInputPanelFontFamily;
		public static string ImageInputPanelFontFamilyBold;
		public static Thickness ImageInputPanelPadding;
		public static Thickness ImageInputPanelTitlePadding;
		public static Thickness ImageInputPanelContentPadding;
		#endregion

		#region ResultPanel
		/// <summary>
		/// ResultPanel has one font family and no bold variant.
		/// </summary>
		public static Color ResultPanelBackgroundColor;
		public static Color ResultPanelResultBackgroundColor;
		public static Color ResultPanelTextColor;
		public static Color ResultPanelContentBorderColor;
		public static Thickness ResultPanelContentBorder;
		public static string ResultPanelFontFamily;
		public static Thickness ResultPanelPadding;
		public static Thickness ResultPanelTitlePadding;
		public static Thickness ResultPanelContentPadding;
		#endregion

		#region DetailsPanel
		/// <summary>
		/// Details and Summary panels add a title background and a second text colour on top of the
		/// common panel set.
		/// </summary>
		public static Color DetailsPanelBackgroundColor;
		public static Color DetailsPanelDetailsBackgroundColor;
		public static Color DetailsPanelTitleBackgroundColor;
		public static Color DetailsPanelTextColor;
		public static Color DetailsPanelDetailsTextColor;
		public static Color DetailsPanelContentBorderColor;
		public static Thickness DetailsPanelContentBorder;
		public static string DetailsPanelFontFamily;
		public static Thickness DetailsPanelPadding;
		public static Thickness DetailsPanelTitlePadding;
		public static Thickness DetailsPanelContentPadding;
		#endregion

		#region SummaryPanel
		public static Color SummaryPanelBackgroundColor;
		public static Color SummaryPanelSummaryBackgroundColor;
		public static Color SummaryPanelTitleBackgroundColor;
		public static Color SummaryPanelTextColor;
		public static Color SummaryPanelSummaryTextColor;
		public static Color SummaryPanelContentBorderColor;
		public static Thickness SummaryPanelContentBorder;
		public static string SummaryPanelFontFamily;
		public static Thickness SummaryPanelPadding;
		public static Thickness SummaryPanelTitlePadding;
		public static Thickness SummaryPanelContentPadding;
		#endregion

		#region SelectInputPanel
		public static Color SelectInputPanelBackgroundColor;
		public static Color SelectInputPanelInputBackgroundColor;
		public static Color SelectInputPanelTextColor;
		/// <summary>
		/// Alongside the border flag, SelectInputPanel has a content shadow flag, and both start
		/// false.
		/// </summary>
		public static bool SelectInputPanelHasBorder;
		public static bool SelectInputPanelContentHasShadow;
		public static string SelectInputPanelFontFamily;
		public static string SelectInputPanelFontFamilyBold;
		public static Color SelectInputPanelContentBorderColor;
		public static Thickness SelectInputPanelContentBorder;
		public static Thickness SelectInputPanelPadding;
		public static Thickness SelectInputPanelTitlePadding;
		public static Thickness SelectInputPanelContentPadding;
		#endregion

		#region ImageButton
		/// <summary>
		/// ImageButton has only a font and a text colour, with no background or padding.
		/// </summary>
		public static string ImageButtonFontFamily;
		public static Color ImageButtonTextColor;
		#endregion

		#region DateInputPanel
		public static Color DateInputPanelBackgroundColor;
		public static Color DateInputPanelInputBackgroundColor;
		public static Color DateInputPanelTextColor;
		public static bool DateInputPanelHasBorder;
		public static string DateInputPanelFontFamily;
		public static string DateInputPanelFontFamilyBold;
		public static Color DateInputPanelContentBorderColor;
		public static Thickness DateInputPanelContentBorder;
		public static Thickness DateInputPanelPadding;
		public static Thickness DateInputPanelTitlePadding;
		public static Thickness DateInputPanelContentPadding;
		#endregion

		#region TextPanel
		/// <summary>
		/// TextPanel uses ImageSource backgrounds instead of colours, and both are null until
		/// assigned.
		/// </summary>
		public static ImageSource TextPanelBackground;
		public static ImageSource TextNotePanelBackground;
		public static Color TextPanelTitleColor;
		public static string TextPanelFontFamilyBold;
		public static string TextPanelFontFamily;
		public static Color TextPanelDescriptionColor;
		#endregion

		#region ImagePanel
		/// <summary>
		/// ImagePanel lists its fields in another order but covers the same kinds of setting, plus
		/// title colours.
		/// </summary>
		public static Color ImagePanelBackgroundColor;
		public static Thickness ImagePanelTitlePadding;
		public static string ImagePanelFontFamily;
		public static Color ImagePanelContentBorderColor;
		public static Thickness ImagePanelContentBorder;
		public static Thickness ImagePanelContentPadding;
		public static Color ImagePanelImageBackgroundColor;
		public static Color ImagePanelTextColor;
		public static Color ImagePanelTitleColor;
		public static Color ImagePanelTitleBackgroundColor;
		public static Thickness ImagePanelPadding;
		#endregion

		/// <summary>
		/// Nothing in Theme calls this, not even applyTheme.
		/// </summary>
		public abstract void setThemeValues();

		/// <summary>
		/// Only replaces Current, so passing null clears it, and every static field keeps its
		/// value.
		/// </summary>
		public static void applyTheme(Theme theme) {
			Current = theme;
		}
	}
}
