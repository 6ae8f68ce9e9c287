// Stand-in for Xamarin.Forms.Maps (not served): the map, pin and position types the code uses, and a
// Geocoder whose reverse lookup asks the function that the platform (Xamarin.FormsMaps.Init) sets.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Forms.Maps
{
    public class Map
    {
    }

    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public enum PinType
    {
        Place
    }

    public class Pin
    {
        public PinType Type { get; set; }
        public Position Position { get; set; }
        public string Label { get; set; }
        public string Address { get; set; }
    }

    public class Geocoder
    {
        /// <summary>
        /// Set by the platform: the addresses found at a position, each one with its lines separated by '\n'.
        /// </summary>
        public static Func<Position, Task<IEnumerable<string>>> AddressesForPosition;

        public Task<IEnumerable<string>> GetAddressesForPositionAsync(Position position)
        {
            if (AddressesForPosition == null)
            {
                throw new InvalidOperationException("No geocoder set by the platform");
            }
            return AddressesForPosition(position);
        }
    }
}
