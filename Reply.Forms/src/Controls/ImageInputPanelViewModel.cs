/*
 * Keeps an image picker's state for binding: the current ImageSource and a byte copy of it. The
 * constructor copies a stream-based starting image into Bytes, and the Pick command replaces both
 * Bytes and Image with a photo chosen on the device.
 */
using System.IO;
using System.Threading;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using Xamarin.Forms;
using XLabs.Platform.Services.Media;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A titled image with a button that picks a photo through the platform media picker: the
    /// photo is shown in Image and its content kept in Bytes. A photo handed in stays in Bytes
    /// until another is picked.
    /// </summary>
    public class ImageInputPanelViewModel : ControlViewModel
    {
        private ImageSource image;

        public ImageInputPanelViewModel(string title, ImageSource image, string pickLabel, bool isEnabled)
        {
            this.Title = title;
            this.image = image;
            this.PickLabel = pickLabel;
            this.IsEnabled = isEnabled;
            // Only a StreamImageSource is copied; any other source leaves Bytes null.
            var stream = image as StreamImageSource;
            if (stream != null)
            {
                // Result blocks the constructor until the stream is opened.
                using (Stream source = stream.Stream(CancellationToken.None).Result)
                using (var bytes = new MemoryStream())
                {
                    source.CopyTo(bytes);
                    this.Bytes = bytes.ToArray();
                }
            }
            this.Pick = new CommandViewModel(async () =>
            {
                MediaFile file = await new MediaPickerService().SelectPhotoAsync(new CameraMediaStorageOptions());
                // A null file leaves Image and Bytes as they were.
                if (file == null)
                {
                    return;
                }
                using (Stream source = file.Source)
                using (var bytes = new MemoryStream())
                {
                    await source.CopyToAsync(bytes);
                    this.Bytes = bytes.ToArray();
                }
                // The factory opens a new MemoryStream over Bytes each time the image is loaded,
                // so it can be read more than once; Bytes is set first so the factory reads the
                // new photo.
                this.Image = ImageSource.FromStream(() => new MemoryStream(this.Bytes));
            });
        }

        public string Title { get; private set; }
        public string PickLabel { get; private set; }
        public bool IsEnabled { get; private set; }
        public CommandViewModel Pick { get; private set; }
        /// <summary>
        /// Only the constructor and Pick change it, and a change raises no PropertyChanged.
        /// </summary>
        public byte[] Bytes { get; private set; }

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
