/*
 * Exposes the platform IMediaPicker from DependencyService through the same interface, so shared
 * code can pick or capture photos and videos without referencing platform projects. Every member
 * forwards to the instance resolved in the constructor. Nothing is cached, copied or moved to
 * another thread, and each value read here is the platform's current value.
 */
using System;
using Xamarin.Forms;
using XLabs.Platform.Services.Media;

namespace Reply.Forms.Services
{
    public class MediaPickerService : IMediaPicker
    {
        /// <summary>
        /// Resolved per instance, unlike GeolocatorService's static field.
        /// </summary>
        private IMediaPicker platformService;
        public MediaPickerService()
        {
            platformService = DependencyService.Get<IMediaPicker>();
        }
        public bool IsCameraAvailable
        {
            get
            {
                return platformService.IsCameraAvailable;
            }
        }

        public bool IsPhotosSupported
        {
            get
            {
                return platformService.IsPhotosSupported;
            }
        }

        public bool IsVideosSupported
        {
            get
            {
                return platformService.IsVideosSupported;
            }
        }

        /// <summary>
        /// OnError and OnMediaSelected are delegate properties, not events. Setting one replaces
        /// the handler the platform object holds instead of adding to it. If DependencyService
        /// hands back a shared instance, one wrapper's assignment is seen by the others.
        /// </summary>
        public System.EventHandler<MediaPickerErrorArgs> OnError
        {
            get
            {
                return platformService.OnError;
            }
            set
            {
                platformService.OnError = value;
            }
        }

        public System.EventHandler<MediaPickerArgs> OnMediaSelected
        {
            get
            {
                return platformService.OnMediaSelected;
            }
            set
            {
                platformService.OnMediaSelected = value;
            }
        }

        /// <summary>
        /// The photo and video methods pass their options through as given and return the
        /// platform's own task.
        /// </summary>
        public System.Threading.Tasks.Task<MediaFile> SelectPhotoAsync(CameraMediaStorageOptions options)
        {
            return platformService.SelectPhotoAsync(options);
        }

        public System.Threading.Tasks.Task<MediaFile> SelectVideoAsync(VideoMediaStorageOptions options)
        {
            return platformService.SelectVideoAsync(options);
        }

        public System.Threading.Tasks.Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options)
        {
            return platformService.TakePhotoAsync(options);
        }

        public System.Threading.Tasks.Task<MediaFile> TakeVideoAsync(VideoMediaStorageOptions options)
        {
            return platformService.TakeVideoAsync(options);
        }
    }
}
