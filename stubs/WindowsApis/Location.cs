// Stand-in for System.Device.Location, which Mono does not have. No location device can be had
// here: the watcher reports Ready with an unknown position.
using System;

namespace System.Device.Location
{
    public enum GeoPositionStatus { Ready }

    public class GeoPositionStatusChangedEventArgs : EventArgs
    {
        public GeoPositionStatusChangedEventArgs(GeoPositionStatus status) { Status = status; }

        public GeoPositionStatus Status { get; private set; }
    }

    public class GeoCoordinate
    {
        public static readonly GeoCoordinate Unknown = new GeoCoordinate();

        public double Latitude { get { return double.NaN; } }

        public double Longitude { get { return double.NaN; } }

        public bool IsUnknown { get { return true; } }
    }

    public class GeoPosition<T>
    {
        public GeoPosition(T location) { Location = location; }

        public T Location { get; private set; }
    }

    public class GeoCoordinateWatcher
    {
        public event EventHandler<GeoPositionStatusChangedEventArgs> StatusChanged;

        public GeoPosition<GeoCoordinate> Position { get { return new GeoPosition<GeoCoordinate>(GeoCoordinate.Unknown); } }

        /// <summary>
        /// Reports Ready at once, inside Start, though Position stays unknown; the real watcher
        /// reports Ready only once location data is available.
        /// </summary>
        public void Start()
        {
            if (StatusChanged != null)
                StatusChanged(this, new GeoPositionStatusChangedEventArgs(GeoPositionStatus.Ready));
        }
    }
}
