// Stand-in for XLabs.Platform.Services.Geolocation (not served): the geolocator interface that the
// platform implements (here PhoneHost) and the position types its events carry.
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
}
