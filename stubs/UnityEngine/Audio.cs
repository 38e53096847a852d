// Stand-in for the engine's audio and resources: clips are the files in Resources beside the
// program, a playing source only keeps its state, and a clip played at a point writes its name.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {

		public AudioClip clip;
		public float pitch = 1;

		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
			Console.WriteLine ("sound: " + clip.name);
		}
	}

	public static class Resources {

		public static T[] LoadAll<T> (string path) where T : Object, new () {
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			if (!Directory.Exists (folder)) {
				return new T[0];
			}
			return Directory.GetFiles (folder).OrderBy (f => f, StringComparer.Ordinal)
				.Select (f => new T { name = Path.GetFileNameWithoutExtension (f) }).ToArray ();
		}
	}
}
