// Stand-in for the Unity engine's audio: an AudioSource "plays" a clip by writing its name on a line.
using System;

namespace UnityEngine
{
	public class AudioClip
	{
		public string					name;
		public float					length;
	}
	
	public class AudioSource
	{
		public AudioClip				clip;
		
		public void Play()
		{
			if (clip != null)
			{
				Console.WriteLine (clip.name);
			}
		}
	}
}
