// Stand-in for XLabs.Platform.Services.Media (not served): the media picker interface that the
// platform implements (here PhoneHost) and the file and option types it uses.
using System;
using System.IO;
using System.Threading.Tasks;

namespace XLabs.Platform.Services.Media
{
    public class CameraMediaStorageOptions
    {
    }

    public class VideoMediaStorageOptions
    {
    }

    public class MediaPickerArgs : EventArgs
    {
    }

    public class MediaPickerErrorArgs : EventArgs
    {
    }

    /// <summary>
    /// A picked file: Source opens a new stream on its content each time it is read.
    /// </summary>
    public class MediaFile
    {
        private readonly Func<Stream> open;

        public MediaFile(string path, Func<Stream> open)
        {
            Path = path;
            this.open = open;
        }

        public string Path { get; private set; }

        public Stream Source
        {
            get { return open(); }
        }
    }

    public interface IMediaPicker
    {
        bool IsCameraAvailable { get; }
        bool IsPhotosSupported { get; }
        bool IsVideosSupported { get; }
        EventHandler<MediaPickerErrorArgs> OnError { get; set; }
        EventHandler<MediaPickerArgs> OnMediaSelected { get; set; }

        Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options);
        Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options);
        Task<MediaFile> SelectVideoAsync(VideoMediaStorageOptions options);
        Task<MediaFile> TakeVideoAsync(VideoMediaStorageOptions options);
    }
}
