// Stand-in for Google Play Games (a sign-in service, not rebuilt here): signs the local user in on
// the next frame, refuses reports until then, keeps each achievement's progress and steps and each
// leaderboard's best, and prints them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		public static bool DebugLogEnabled;
		bool authenticated;
		Dictionary<string, double> progress = new Dictionary<string, double>();
		Dictionary<string, int> steps = new Dictionary<string, int>();
		Dictionary<string, long> best = new Dictionary<string, long>();

		//---Once a start of the game: not signed in yet
		public static PlayGamesPlatform Activate () {
			PlayGamesPlatform platform = new PlayGamesPlatform();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser {
			get { return this; }
		}

		public void Authenticate (Action<bool> callback) {
			GameObject go = new GameObject("PlayGamesSignIn");
			UnityEngine.Object.DontDestroyOnLoad(go);
			go.AddComponent<SignIn>().done = () => {
				authenticated = true;
				Console.WriteLine("Play Games: signed in");
				callback(true);
			};
		}

		class SignIn : MonoBehaviour {
			public Action done;

			void Update () {
				Destroy(gameObject);
				done();
			}
		}

		public void ReportProgress (string achievementID, double value, Action<bool> callback) {
			if (authenticated) {
				double old;
				progress.TryGetValue(achievementID, out old);
				progress[achievementID] = Math.Max(old, value);
			}
			callback(authenticated);
		}

		public void IncrementAchievement (string achievementID, int count, Action<bool> callback) {
			if (authenticated) {
				int old;
				steps.TryGetValue(achievementID, out old);
				steps[achievementID] = old + count;
			}
			callback(authenticated);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			if (authenticated) {
				long old;
				best[board] = best.TryGetValue(board, out old) ? Math.Max(old, score) : score;
				Console.WriteLine("Play Games: best on " + board + " is " + best[board]);
			}
			callback(authenticated);
		}

		public void ShowAchievementsUI () {
			Console.WriteLine("Play Games achievements:");
			foreach (KeyValuePair<string, double> a in progress) {
				int count;
				steps.TryGetValue(a.Key, out count);
				Console.WriteLine("  " + a.Key + " " + a.Value + "% (" + count + " steps)");
			}
		}
	}
}
