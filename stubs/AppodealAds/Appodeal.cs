// Stand-in for the Appodeal ads plugin: the members that the game's scripts call. An ad type is
// loaded once initialized, while the device is online; showing an ad prints it, and a rewarded
// video is watched to its end.
using UnityEngine;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded(bool isPrecache);
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(double amount, string name);
        void onRewardedVideoClosed(bool finished);
        void onRewardedVideoExpired();
    }
}

namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int REWARDED_VIDEO = 2;
        static int initialized;
        static IRewardedVideoAdListener rewardedVideoListener;

        public static void initialize(string appKey, int adTypes)
        {
            initialized |= adTypes;
        }

        public static bool isLoaded(int adTypes)
        {
            return (initialized & adTypes) == adTypes && Application.internetReachability != NetworkReachability.NotReachable;
        }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            rewardedVideoListener = listener;
        }

        public static bool show(int adTypes)
        {
            if (!isLoaded(adTypes))
            {
                return false;
            }
            System.Console.WriteLine(adTypes == REWARDED_VIDEO ? "ad rewarded video" : "ad interstitial");
            if (adTypes == REWARDED_VIDEO && rewardedVideoListener != null)
            {
                rewardedVideoListener.onRewardedVideoShown();
                rewardedVideoListener.onRewardedVideoFinished(1, "reward");
                rewardedVideoListener.onRewardedVideoClosed(true);
            }
            return true;
        }
    }
}
