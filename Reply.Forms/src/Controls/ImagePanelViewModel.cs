using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A titled image; Image may be null when there is none.
    /// </summary>
    public class ImagePanelViewModel : ControlViewModel
    {
        private ImageSource image;

        public ImagePanelViewModel(string title, ImageSource image)
        {
            this.Title = title;
            this.image = image;
        }

        public string Title { get; private set; }

        public ImageSource Image
        {
            get { return image; }
            set
            {
                image = value;
                NotifyPropertyChanged();
            }
        }
    }
}
