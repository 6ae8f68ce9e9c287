/*
 * Keys for the error dialog strings, each equal to its own name.
 */
namespace MyTravelApp.MVVM.Resources
{
    public class StringsConstants
    {
        public const string lbl_dialog_error_title = "lbl_dialog_error_title";
        public const string lbl_dialog_error_confirm = "lbl_dialog_error_confirm";
    }
}
