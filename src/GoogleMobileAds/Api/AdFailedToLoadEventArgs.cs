/*
 * Event arguments that carry only a settable string Message.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : System.EventArgs
    {
		public String Message { get; set; }
    }
}
