// Plain stand-in for the ad network's NativeAd (not the ad service); Fill, Click and
// LogImpression play the server, the user and the network.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace AudienceNetwork
{
    public class NativeAd
    {
        static readonly Dictionary<string, string[]> inventory = new Dictionary<string, string[]>();
        static readonly Dictionary<Button, NativeAd> adOfButton = new Dictionary<Button, NativeAd>();

        readonly string placementId;

        public string Title;
        public string SocialContext;
        public string CallToAction;
        public Sprite CoverImage;
        public Sprite IconImage;
        public string IconImageURL;
        public string CoverImageURL;

        public event Action LoadingComplete;

        public Action NativeAdDidLoad;
        public Action<string> NativeAdDidFailWithError;
        public Action NativeAdWillLogImpression;
        public Action NativeAdDidClick;

        public NativeAd(string placementId)
        {
            this.placementId = placementId;
        }

        /// <summary>
        /// Stand-in only: the ad the server holds for a placement.
        /// </summary>
        public static void Fill(string placementId, string title, string socialContext, string callToAction, string iconImageURL, string coverImageURL)
        {
            inventory[placementId] = new[] { title, socialContext, callToAction, iconImageURL, coverImageURL };
        }

        public static void Click(Button button)
        {
            Raise(adOfButton[button].NativeAdDidClick);
        }

        public static void LogImpression(Button button)
        {
            Raise(adOfButton[button].NativeAdWillLogImpression);
        }

        static void Raise(Action callback)
        {
            if (callback != null)
            {
                callback.Invoke();
            }
        }

        public void RegisterGameObjectForImpression(GameObject gameObject, Button[] buttons)
        {
            foreach (var button in buttons)
            {
                adOfButton[button] = this;
            }
        }

        public void LoadAd()
        {
            string[] ad;
            // LoadAd answers at once from the table Fill writes rather than from the network, and
            // a placement never filled gets the error "No fill".
            if (inventory.TryGetValue(placementId, out ad))
            {
                Title = ad[0];
                SocialContext = ad[1];
                CallToAction = ad[2];
                IconImageURL = ad[3];
                CoverImageURL = ad[4];
                Raise(NativeAdDidLoad);
            }
            else if (NativeAdDidFailWithError != null)
            {
                NativeAdDidFailWithError.Invoke("No fill");
            }
        }

        public IEnumerator LoadIconImage(string url)
        {
            // The image loaders wait one frame and make a blank sprite named after the URL instead
            // of downloading it.
            yield return null;
            IconImage = new Sprite { name = url };
            ImageLoaded();
        }

        public IEnumerator LoadCoverImage(string url)
        {
            yield return null;
            CoverImage = new Sprite { name = url };
            ImageLoaded();
        }

        void ImageLoaded()
        {
            if (IconImage != null && CoverImage != null)
            {
                Raise(LoadingComplete);
            }
        }
    }
}
