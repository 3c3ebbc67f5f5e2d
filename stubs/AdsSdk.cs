/*
 * A plain stand-in for the phone's mobile ads SDK, an ad service that is not rebuilt: no network,
 * no real ads. It keeps its ads; a load answers on the next turn of the phone's main loop.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace AdsSdk
{
    public class Ad
    {
        public static List<Ad> ads = new List<Ad>();
        private static List<Ad> loading = new List<Ad>();
        public string adUnitId, format;
        public bool banner, onScreen, loaded;
        public Action onLoaded;
        public Action<string> onFailed;

        // A banner is on screen from when it is made until it is hidden.
        public Ad(string adUnitId, string format, bool banner)
        {
            this.adUnitId = adUnitId;
            this.format = format;
            this.banner = onScreen = banner;
            ads.Add(this);
        }

        public void Load() { loading.Add(this); }
        public void Show() { onScreen = banner || loaded; }
        public void Hide() { onScreen = false; }
        public void Destroy() { ads.Remove(this); }

        public static void Turn()
        {
            List<Ad> answering = loading;
            loading = new List<Ad>();
            foreach (Ad ad in answering)
            {
                ad.loaded = Regex.IsMatch(ad.adUnitId, @"^ca-app-pub-\d+/\d+$");
                if (ad.loaded)
                {
                    ad.onLoaded();
                }
                else
                {
                    ad.onFailed("No ad for ad unit id " + ad.adUnitId);
                }
            }
        }
    }
}
