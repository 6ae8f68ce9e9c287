/*
 * Holds one row's state. The owner supplies the tick callback at construction, and only Checked
 * can change afterwards.
 */
using System;
using Reply.Forms.ViewModels;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A row with a check box and a title: ticking changes Checked and calls checkedChanged with
    /// the row, tapping the title runs the command.
    /// </summary>
    public class CheckBoxImageButtonViewModel : ControlViewModel
    {
        private bool isChecked;
        private readonly Action<CheckBoxImageButtonViewModel> checkedChanged;

        public CheckBoxImageButtonViewModel(string background, bool isChecked, int id, string title, CommandViewModel command, Action<CheckBoxImageButtonViewModel> checkedChanged)
        {
            this.Background = background;
            // The initial tick goes to the field, not the property, so building a row never calls
            // checkedChanged.
            this.isChecked = isChecked;
            this.ID = id;
            this.Title = title;
            this.Command = command;
            this.checkedChanged = checkedChanged;
        }

        public string Background { get; private set; }
        public int ID { get; private set; }
        public string Title { get; private set; }
        public CommandViewModel Command { get; private set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                // Setting the same value returns early, so neither the notification nor the
                // callback runs, and a binding that echoes the value back does not trigger a
                // second save.
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                NotifyPropertyChanged();
                // Runs after the new value is stored, so the callback reads the updated Checked
                // from the row.
                checkedChanged?.Invoke(this);
            }
        }
    }
}
