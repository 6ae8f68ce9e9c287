/*
 * Wraps the platform IGeolocator from DependencyService so that its position events reach
 * subscribers on the main thread. The constructor subscribes to the platform's PositionChanged and
 * PositionError. Each handler then posts a re-raise of this class's matching event through
 * Device.BeginInvokeOnMainThread. All other members forward directly to the platform object.
 * Dispose stops listening and unhooks the platform handlers, ending delivery for this instance.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using XLabs.Platform.Services.Geolocation;
using Xamarin.Forms;

namespace Reply.Forms.Services
{
    public class GeolocatorService : IGeolocator, IDisposable
    {
        /// <summary>
        /// Static, and reassigned by every constructor, so all instances forward to the platform
        /// object resolved most recently.
        /// </summary>
        private static IGeolocator platformService;
        /// <summary>
        /// Monitor object taken by both event handlers.
        /// </summary>
        private object semaphore = new object();

        public GeolocatorService()
        {
            platformService = DependencyService.Get<IGeolocator>();
            platformService.PositionChanged += platformService_PositionChanged;
            platformService.PositionError += platformService_PositionError;
        }

        private void platformService_PositionError(object sender, PositionErrorEventArgs e)
        {
            // The lock covers only the subscriber check and the posting. The posted lambda runs
            // later on the main thread, outside the lock.
            lock (semaphore)
            {
                // When nobody has subscribed, no work is queued on the main thread.
                if (this.PositionError != null)
                {
                    // The handler is read again inside the posted lambda, and skipped if it was
                    // removed in between.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        PositionError?.Invoke(sender, e);
                    });
                }
            }
        }

        private void platformService_PositionChanged(object sender, PositionEventArgs e)
        {
            lock (semaphore)
            {
                if (this.PositionChanged != null)
                {
                    // Same pattern as the error handler, so subscribers can touch UI from their
                    // handler.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The sender passed on is the platform's sender, not this wrapper.
                        PositionChanged?.Invoke(sender, e);
                    });
                }
            }
        }

        public double DesiredAccuracy
        {
            get
            {
                return platformService.DesiredAccuracy;
            }
            set
            {
                platformService.DesiredAccuracy = value;
            }
        }

        /// <summary>
        /// The GetPositionAsync overloads return the platform task unchanged. Unlike the events,
        /// they are not routed through BeginInvokeOnMainThread.
        /// </summary>
        public Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken, bool includeHeading)
        {
            return platformService.GetPositionAsync(timeout, cancelToken, includeHeading);
        }

        public Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken)
        {
            return platformService.GetPositionAsync(timeout, cancelToken);
        }

        public Task<Position> GetPositionAsync(CancellationToken cancelToken, bool includeHeading)
        {
            return platformService.GetPositionAsync(cancelToken, includeHeading);
        }

        public Task<Position> GetPositionAsync(CancellationToken cancelToken)
        {
            return platformService.GetPositionAsync(cancelToken);
        }

        public Task<Position> GetPositionAsync(int timeout, bool includeHeading)
        {
            return platformService.GetPositionAsync(timeout, includeHeading);
        }
        public Task<Position> GetPositionAsync(int timeout)
        {
            return platformService.GetPositionAsync(timeout);
        }
        public bool IsGeolocationAvailable
        {
            get
            {
                return platformService.IsGeolocationAvailable;
            }
        }
        public bool IsGeolocationEnabled
        {
            get
            {
                return platformService.IsGeolocationEnabled;
            }
        }
        public bool IsListening
        {
            get
            {
                return platformService.IsListening;
            }
        }

        /// <summary>
        /// Raised on the main thread with the platform's original sender and arguments.
        /// </summary>
        public event EventHandler<PositionEventArgs> PositionChanged;

        public event EventHandler<PositionErrorEventArgs> PositionError;

        /// <summary>
        /// Updates started here arrive through the platform handlers hooked up in the constructor.
        /// </summary>
        public void StartListening(uint minTime, double minDistance, bool includeHeading)
        {
            platformService.StartListening(minTime, minDistance, includeHeading);
        }

        public void StartListening(uint minTime, double minDistance)
        {
            platformService.StartListening(minTime, minDistance);
        }

        public void StopListening()
        {
            // The platform stop is skipped when it is not listening, so a repeated call does
            // nothing.
            if (platformService.IsListening)
            {
                platformService.StopListening();
            }
        }

        public bool SupportsHeading
        {
            get
            {
                return platformService.SupportsHeading;
            }
        }

        /// <summary>
        /// Stops listening and removes the platform event handlers added in the constructor.
        /// </summary>
        public void Dispose()
        {
            if (this.IsListening)
            {
                StopListening();
            }
            // Without these removals, the platform object keeps a reference to this instance
            // through its handlers and keeps calling them.
            platformService.PositionChanged -= platformService_PositionChanged;
            platformService.PositionError -= platformService_PositionError;
        }
    }
}
