// Stand-in for Google Play Games sign-in and leaderboards behind UnityEngine.Social: no service
// here, so sign-in succeeds, each leaderboard keeps the best score reported to it, and showing the
// leaderboards prints the kept scores.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>
        /// Active stays null until Activate sets it, so the members below throw before then; in
        /// Unity it starts as a default platform.
        /// </summary>
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; private set; }
        readonly Dictionary<string, long> best = new Dictionary<string, long>();

        /// <summary>
        /// The configuration is ignored here, while the Play Games plug-in applies it.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            if (Instance == null) Instance = new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate()
        {
            if (Instance == null) Instance = new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => this;
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("[play games] signed in");
            callback?.Invoke(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!authenticated)
            {
                callback?.Invoke(false);
                return;
            }
            best[board] = best.TryGetValue(board, out long old) ? Math.Max(old, score) : score;
            Debug.Log("[play games] score " + score + " reported to " + board);
            callback?.Invoke(true);
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log("[play games] leaderboards:");
            foreach (var entry in best.OrderBy(e => e.Key, StringComparer.Ordinal))
                Debug.Log("[play games]   " + entry.Key + " " + entry.Value);
        }
    }
}
