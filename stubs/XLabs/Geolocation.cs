// Stand-in for XLabs.Platform.Services.Geolocation (not served): the geolocator interface, the position
// types its events carry, and the Android Geolocator that MainActivity registers, on the phone's GPS.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace XLabs.Platform.Services.Geolocation
{
    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; private set; }
    }

    public class PositionErrorEventArgs : EventArgs
    {
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }
        bool IsListening { get; }
        bool SupportsHeading { get; }

        event EventHandler<PositionEventArgs> PositionChanged;
        event EventHandler<PositionErrorEventArgs> PositionError;

        Task<Position> GetPositionAsync(int timeout);
        Task<Position> GetPositionAsync(int timeout, bool includeHeading);
        Task<Position> GetPositionAsync(CancellationToken cancelToken);
        Task<Position> GetPositionAsync(CancellationToken cancelToken, bool includeHeading);
        Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken);
        Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken, bool includeHeading);

        void StartListening(uint minTime, double minDistance);
        void StartListening(uint minTime, double minDistance, bool includeHeading);
        void StopListening();
    }

    /// <summary>The phone's GPS: the position comes from a setting and from the `gps` command.</summary>
    public class Geolocator : IGeolocator
    {
        public static Position Current = new Position { Latitude = 45.4642, Longitude = 9.19 };
        static event EventHandler<PositionEventArgs> Moved;
        public double DesiredAccuracy { get; set; }
        /// <summary>
        /// Both are fixed to true in this stub, while XLabs on Android reports whether location
        /// providers exist and are enabled.
        /// </summary>
        public bool IsGeolocationAvailable => true;
        public bool IsGeolocationEnabled => true;
        public bool IsListening { get; private set; }
        public bool SupportsHeading => false;
        public event EventHandler<PositionEventArgs> PositionChanged;
        /// <summary>
        /// Handlers are dropped, so PositionError never fires here, unlike XLabs, which raises it
        /// on location errors.
        /// </summary>
        public event EventHandler<PositionErrorEventArgs> PositionError { add { } remove { } }

        public static void MoveTo(double latitude, double longitude)
        {
            Current = new Position { Latitude = latitude, Longitude = longitude };
            Moved?.Invoke(null, new PositionEventArgs(Current));
        }

        void OnMoved(object sender, PositionEventArgs e) => PositionChanged?.Invoke(this, e);

        /// <summary>
        /// Answers the set position at once, ignoring timeout and cancellation; XLabs waits for a
        /// fix and fails on timeout or a cancelled token.
        /// </summary>
        public Task<Position> GetPositionAsync(int timeout) => Task.FromResult(Current);
        public Task<Position> GetPositionAsync(int timeout, bool includeHeading) => GetPositionAsync(timeout);
        public Task<Position> GetPositionAsync(CancellationToken cancelToken) => GetPositionAsync(0);
        public Task<Position> GetPositionAsync(CancellationToken cancelToken, bool includeHeading) => GetPositionAsync(0);
        public Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken) => GetPositionAsync(0);
        public Task<Position> GetPositionAsync(int timeout, CancellationToken cancelToken, bool includeHeading) => GetPositionAsync(0);

        public void StartListening(uint minTime, double minDistance) => StartListening(minTime, minDistance, false);
        public void StartListening(uint minTime, double minDistance, bool includeHeading)
        {
            if (IsListening)
                return;
            IsListening = true;
            Moved += OnMoved;
            // The first fix comes as soon as the phone listens, on the thread that listens.
            SynchronizationContext.Current.Post(_ => PositionChanged?.Invoke(this, new PositionEventArgs(Current)), null);
        }

        public void StopListening()
        {
            IsListening = false;
            Moved -= OnMoved;
        }
    }
}
