namespace Reply.Forms.Controls
{
    /// <summary>
    /// One choice of a SelectInputPanelViewModel: its key, its shown text and an optional view model.
    /// </summary>
    public class PickerItemViewModel
    {
        public string ID { get; set; }
        public string Title { get; set; }
        public object VM { get; set; }
    }
}
