// Stand-in for the Unity engine's UI Text: holds the string a label shows.
namespace UnityEngine.UI
{
	public class Text
	{
		public string					text;
	}
}
