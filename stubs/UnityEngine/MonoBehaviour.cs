// Stand-in for the Unity engine's MonoBehaviour: calls a script's methods by name, and runs what
// Invoke scheduled once the game time has reached it.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		private List<KeyValuePair<float, string>>	myInvokes				= new List<KeyValuePair<float, string>>();
		
		public void Invoke(string methodName, float time)
		{
			myInvokes.Add (new KeyValuePair<float, string>(Time.time + time, methodName));
		}
		
		public void SendMessage(string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, null);
		}
		
		/// <summary>
		/// Calls each scheduled method whose time has come, the earliest first, once.
		/// </summary>
		public void runDueInvokes()
		{
			while (true)
			{
				int iNext					= -1;
				for (int j = 0; j < myInvokes.Count; j++)
				{
					if (myInvokes[j].Key <= Time.time && (iNext < 0 || myInvokes[j].Key < myInvokes[iNext].Key))
					{
						iNext				= j;
					}
				}
				
				if (iNext < 0)
				{
					return;
				}
				
				string sMethod				= myInvokes[iNext].Value;
				myInvokes.RemoveAt (iNext);
				SendMessage (sMethod);
			}
		}
	}
}
