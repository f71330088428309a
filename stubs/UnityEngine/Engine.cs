// Stand-in for the Unity engine's game time, screen and touch input, set by whoever runs the frames.
namespace UnityEngine
{
	public static class Time
	{
		public static float				time;
	}
	
	public static class SleepTimeout
	{
		public const int				NeverSleep				= -1;
	}
	
	public static class Screen
	{
		public static int				sleepTimeout;
	}
	
	public enum TouchPhase
	{
		Began
	}
	
	public struct Touch
	{
		public TouchPhase				phase;
	}
	
	public static class Input
	{
		public static Touch[]			touches					= new Touch[0];
		
		public static int touchCount
		{
			get { return touches.Length; }
		}
		
		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}
}
