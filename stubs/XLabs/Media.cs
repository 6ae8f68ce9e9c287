// Stand-in for XLabs.Platform.Services.Media (not served): the media picker interface, the file and
// option types it uses, and the Android MediaPicker that MainActivity registers, on the phone's gallery.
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

    /// <summary>The phone's gallery: the person names a file when the app asks for a photo.</summary>
    public class MediaPicker : IMediaPicker
    {
        public static TaskCompletionSource<MediaFile> Asked;
        public bool IsCameraAvailable => false;
        public bool IsPhotosSupported => true;
        public bool IsVideosSupported => false;
        public EventHandler<MediaPickerErrorArgs> OnError { get; set; }
        public EventHandler<MediaPickerArgs> OnMediaSelected { get; set; }

        public Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options)
        {
            Asked = new TaskCompletionSource<MediaFile>();
            return Asked.Task;
        }

        public Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options) => SelectPhotoAsync(options);
        public Task<MediaFile> SelectVideoAsync(VideoMediaStorageOptions options) => Task.FromResult<MediaFile>(null);
        public Task<MediaFile> TakeVideoAsync(VideoMediaStorageOptions options) => Task.FromResult<MediaFile>(null);

        /// <summary>Answers the question with a file's path, or anything else for none.</summary>
        public static void Answer(string path)
        {
            var asked = Asked;
            Asked = null;
            asked.SetResult(File.Exists(path) ? new MediaFile(path, () => File.OpenRead(path)) : null);
        }
    }
}
