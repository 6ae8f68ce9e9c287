namespace Reply.Forms.Controls
{
    /// <summary>
    /// A read-only panel: a label with a text under it (a section title, a hint or a shown field).
    /// </summary>
    public class PanelViewModel : ControlViewModel
    {
        private string label;
        private string description;

        public PanelViewModel(string label, string description)
        {
            this.label = label;
            this.description = description;
        }

        public string Label
        {
            get { return label; }
            set
            {
                label = value;
                NotifyPropertyChanged();
            }
        }

        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                NotifyPropertyChanged();
            }
        }
    }
}
