/*
 * An ad's events: each answer that the ad's client hands on to its listener raises one.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// BannerView and InterstitialAd each pass themselves to their client as this IAdListener, so
    /// the client's Fire calls raise the events below.
    /// </summary>
    public abstract class AdListener : IAdListener
    {
        /// <summary>
        /// Each event starts with an empty delegate, so it is never null, and the Fire methods can
        /// raise it even when nothing has subscribed.
        /// </summary>
        public event EventHandler<EventArgs> AdLoaded = delegate { };
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad = delegate { };
        public event EventHandler<EventArgs> AdOpened = delegate { };
        public event EventHandler<EventArgs> AdClosing = delegate { };
        public event EventHandler<EventArgs> AdClosed = delegate { };
        public event EventHandler<EventArgs> AdLeftApplication = delegate { };

        /// <summary>
        /// The Fire methods are explicit interface members, so only code that holds the object as
        /// an IAdListener, such as its client, can call them.
        /// </summary>
        void IAdListener.FireAdLoaded()
        {
            AdLoaded(this, EventArgs.Empty);
        }

        void IAdListener.FireAdFailedToLoad(string message)
        {
            // The SDK's reason is passed on as the Message of the event arguments, which handlers
            // read.
            AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
        }

        void IAdListener.FireAdOpened()
        {
            AdOpened(this, EventArgs.Empty);
        }

        void IAdListener.FireAdClosing()
        {
            AdClosing(this, EventArgs.Empty);
        }

        void IAdListener.FireAdClosed()
        {
            AdClosed(this, EventArgs.Empty);
        }

        void IAdListener.FireAdLeftApplication()
        {
            AdLeftApplication(this, EventArgs.Empty);
        }
    }
}
