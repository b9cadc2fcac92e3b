using System;

namespace BriviLio.Lib
{
    // Summary:
    //     Provides data for the NetworkAvailabilityChanged event.
    public class NetworkStatusChangedArgs : EventArgs
    {
        // Summary:
        //     Initializes a new instance of the BriviLio.Lib.NetworkStatusChangedArgs
        //     class.
        //
        // Parameters:
        //   isAvailable:
        //     Whether the network is available or not.
        public NetworkStatusChangedArgs(bool isAvailable)
        {
            this.isAvailable = isAvailable;
        }

        /// <summary>
        /// Only the constructor assigns this and IsAvailable has no setter, so handlers all see the
        /// value the event was raised with.
        /// </summary>
        private bool isAvailable;
        // Summary:
        //     Gets a value that indicates whether the network is available.
        //
        // Returns:
        //     true if the network is available; otherwise, false.
        public bool IsAvailable
        {
            get { return this.isAvailable; }
        }
    }
}
