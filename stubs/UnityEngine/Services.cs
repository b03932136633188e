// Stand-in for the Unity engine: levels, URLs, resources, saved prefs, the web request, the device
// and the social platform. Written for this project, not Unity's code.
// Settings (environment): SMARTHERO_PREFS, the prefs file (default playerprefs.txt);
// SMARTHERO_SERVER, the address that takes the place of every URL's scheme and host in WWW;
// SMARTHERO_ANDROID_ID, the device's android id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {
	public static class Application {
		//---The level is built when the frame ends
		public static void LoadLevel (string name) {
			Console.WriteLine("LoadLevel " + name);
			Engine.level = name;
		}

		public static void OpenURL (string url) {
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class Resources {
		//---Every resource is a blank placeholder material of that name
		public static Object Load (string path) {
			Material m = new Material();
			m.name = path.Substring(path.LastIndexOf('/') + 1);
			return m;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints;

		static string path {
			get { return Environment.GetEnvironmentVariable("SMARTHERO_PREFS") ?? "playerprefs.txt"; }
		}

		static Dictionary<string, int> Ints () {
			if (ints == null) {
				ints = new Dictionary<string, int>();
				if (File.Exists(path)) {
					foreach (string line in File.ReadAllLines(path)) {
						string[] pair = line.Split('=');
						ints[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return ints;
		}

		public static bool HasKey (string key) {
			return Ints().ContainsKey(key);
		}

		public static int GetInt (string key) {
			return GetInt(key, 0);
		}

		public static int GetInt (string key, int defaultValue) {
			int value;
			return Ints().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Ints()[key] = value;
		}

		public static void Save () {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Ints()) {
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(path, lines);
		}

		internal static void Reload () {
			ints = null;
		}
	}

	public class WWWForm {
		internal Dictionary<string, string> fields = new Dictionary<string, string>();

		public void AddField (string fieldName, string value) {
			fields[fieldName] = value;
		}
	}

	//---Posts the form over HTTP at once and waits for the reply, so the coroutine that yields it
	//---goes on in the next frame with the answer
	public class WWW {
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public string error;
		public string data;

		public WWW (string url, WWWForm form) {
			string server = Environment.GetEnvironmentVariable("SMARTHERO_SERVER");
			if (server != null) {
				url = server + new Uri(url).PathAndQuery;
			}
			try {
				HttpResponseMessage reply = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				data = reply.Content.ReadAsStringAsync().Result;
				if (!reply.IsSuccessStatusCode) {
					error = (int)reply.StatusCode + " " + reply.ReasonPhrase;
				}
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}
	}

	//---The device: each call gives a plain object, and Settings$Secure.getString answers
	//---android_id from SMARTHERO_ANDROID_ID
	public class AndroidJavaObject {
		protected string className;

		public AndroidJavaObject (string className, params object[] args) {
			this.className = className;
		}

		public T Call<T> (string methodName, params object[] args) {
			return (T)(object)new AndroidJavaObject(className + "." + methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) {
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		public T CallStatic<T> (string methodName, params object[] args) {
			if (className == "android.provider.Settings$Secure" && methodName == "getString" && (string)args[1] == "android_id") {
				return (T)(object)Environment.GetEnvironmentVariable("SMARTHERO_ANDROID_ID");
			}
			return default(T);
		}
	}

	//---Forwards to the active platform (Google Play Games once PlayGameTest activates it)
	public static class Social {
		public static ISocialPlatform Active;

		public static ILocalUser localUser {
			get { return Active.localUser; }
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI () {
			Active.ShowAchievementsUI();
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ISocialPlatform {
		ILocalUser localUser { get; }
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ReportScore (long score, string board, Action<bool> callback);
		void ShowAchievementsUI ();
	}

	public interface ILocalUser {
		void Authenticate (Action<bool> callback);
	}
}
