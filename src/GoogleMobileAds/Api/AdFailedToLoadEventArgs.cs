/*
 * An EventArgs subclass that carries one settable Message string for a failed ad load.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs:EventArgs
    {
        public string Message { get; set; }
    }
}
