/*
 * Holds the state of a text entry control for a view to bind to. Only Text can change after
 * construction, and each assignment to it notifies the view and then calls textChanged with the
 * new value. The constructor writes the initial text to the field directly, so textChanged is not
 * called for it.
 */
using System;
using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A titled text entry; textChanged runs on every change of Text.
    /// </summary>
    public class TextInputPanelViewModel : ControlViewModel
    {
        private string text;
        private readonly Action<string> textChanged;

        public TextInputPanelViewModel(string text, string title, bool isEnabled, string placeholder, Keyboard keyboard = null, bool isRequired = false, Action<string> textChanged = null)
        {
            this.text = text;
            this.Title = title;
            this.IsEnabled = isEnabled;
            this.Placeholder = placeholder;
            // A null keyboard falls back to Keyboard.Default, so Keyboard is never null.
            this.Keyboard = keyboard ?? Keyboard.Default;
            this.IsRequired = isRequired;
            this.textChanged = textChanged;
        }

        public string Title { get; private set; }
        /// <summary>
        /// This has no public setter and raises no notification, unlike IsEnabled in
        /// SelectInputPanelViewModel.
        /// </summary>
        public bool IsEnabled { get; private set; }
        public string Placeholder { get; private set; }
        public Keyboard Keyboard { get; private set; }
        public bool IsRequired { get; private set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                NotifyPropertyChanged();
                textChanged?.Invoke(value);
            }
        }
    }
}
