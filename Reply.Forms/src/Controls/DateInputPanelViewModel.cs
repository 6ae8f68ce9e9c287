/*
 * Holds a date picker's state for binding: title, enabled flag, display format and required flag
 * are fixed at construction, while Date can change and raises PropertyChanged so the bound view
 * updates.
 */
using System;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A titled date picker showing its date in Format.
    /// </summary>
    public class DateInputPanelViewModel : ControlViewModel
    {
        private DateTime date;

        public DateInputPanelViewModel(DateTime date, string title, bool isEnabled, string format, bool isRequired = false)
        {
            this.date = date;
            this.Title = title;
            this.IsEnabled = isEnabled;
            this.Format = format;
            this.IsRequired = isRequired;
        }

        public string Title { get; private set; }
        public bool IsEnabled { get; private set; }
        public string Format { get; private set; }
        public bool IsRequired { get; private set; }

        public DateTime Date
        {
            get { return date; }
            set
            {
                date = value;
                // CallerMemberName supplies "Date" as the changed property's name.
                NotifyPropertyChanged();
            }
        }
    }
}
