// Stand-in for the Google Play Games plugin's platform: the members that the game's scripts call.
// Signing in succeeds; while signed in, achievement progress and the best score of each
// leaderboard are kept and the callbacks say true; after SignOut they say false. The screens
// print what is kept.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        readonly Dictionary<string, long> leaderboards = new Dictionary<string, long>();
        bool signedIn;

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public void SignOut()
        {
            signedIn = false;
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (signedIn)
            {
                achievements[achievementID] = Math.Max(progress, achievements.GetValueOrDefault(achievementID));
            }
            callback(signedIn);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn)
            {
                leaderboards[board] = Math.Max(score, leaderboards.GetValueOrDefault(board));
            }
            callback(signedIn);
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("achievements: " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value + "%")));
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("leaderboard: " + string.Join(", ", leaderboards.Select(b => b.Key + " " + b.Value)));
        }
    }
}
