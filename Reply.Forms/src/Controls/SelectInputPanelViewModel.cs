/*
 * Holds the state of a picker control for a view to bind to: a title, a placeholder, a required
 * flag, the list of choices and the chosen one. The constructor writes the backing fields
 * directly, so building the view model raises no change notification and does not call selected.
 * Later assignments through IsEnabled, Items and SelectedItem each notify the view, and
 * SelectedItem also calls selected.
 */
using System;
using System.Collections.ObjectModel;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A titled picker; every setting of SelectedItem, by the user or by code, calls selected.
    /// </summary>
    public class SelectInputPanelViewModel : ControlViewModel
    {
        private ObservableCollection<PickerItemViewModel> items;
        private PickerItemViewModel selectedItem;
        private bool isEnabled;
        /// <summary>
        /// Optional; when null, a selection is only stored and announced to the view.
        /// </summary>
        private readonly Action<PickerItemViewModel> selected;

        public SelectInputPanelViewModel(string title, string placeholder, bool isEnabled, ObservableCollection<PickerItemViewModel> items, PickerItemViewModel selectedItem, bool isRequired = true, Action<PickerItemViewModel> selected = null)
        {
            this.Title = title;
            this.Placeholder = placeholder;
            this.isEnabled = isEnabled;
            this.items = items;
            this.selectedItem = selectedItem;
            this.IsRequired = isRequired;
            this.selected = selected;
        }

        public string Title { get; private set; }
        public string Placeholder { get; private set; }
        public bool IsRequired { get; private set; }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<PickerItemViewModel> Items
        {
            get { return items; }
            set
            {
                // Replacing the collection leaves SelectedItem as it is, so it can point to an
                // item that is no longer in Items.
                items = value;
                NotifyPropertyChanged();
            }
        }

        public PickerItemViewModel SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                NotifyPropertyChanged();
                // This runs after NotifyPropertyChanged, so the callback sees the new value
                // already stored. No equality check is made, so setting the same item again calls
                // it again, and so does setting null.
                selected?.Invoke(value);
            }
        }
    }
}
