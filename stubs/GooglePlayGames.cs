// Stand-in for the Google Play Games plug-in (GooglePlayGames), not the sign-in service: its one local user
// always signs in, and it keeps each leaderboard's best score in memory for the run.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
        readonly Dictionary<string, long> best = new Dictionary<string, long>();

        /// <summary>Makes it Social.Active.</summary>
        public static void Activate() => Social.Active = instance;

        public ILocalUser localUser => this;
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Console.WriteLine("signed in");
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            best[board] = Math.Max(score, best.GetValueOrDefault(board));
            Console.WriteLine($"score {score} posted to {board}");
            callback(true);
        }

        public void ShowLeaderboardUI() => Console.WriteLine("leaderboard:" + string.Concat(best.Select(b => $" {b.Key} {b.Value}")));
    }
}
