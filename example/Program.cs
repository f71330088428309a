// Does the engine's part for the clock: builds the scene, calls Start, runs frames in real time,
// and turns each line read from standard input into a touch.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// The length of every placeholder clip, in seconds.
	/// </summary>
	public const float					fClipLength				= 0.5f;
	
	/// <summary>
	/// Fills the clock's texts, source and clips, each clip named after its field, then calls Start.
	/// </summary>
	public static GameControllerScript buildScene()
	{
		GameControllerScript myClock		= new GameControllerScript ();
		myClock.myText						= new Text ();
		myClock.myDay						= new Text ();
		myClock.myMonthDay					= new Text ();
		myClock.hourSource					= new AudioSource ();
		
		foreach (FieldInfo field in typeof(GameControllerScript).GetFields ())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue (myClock, new AudioClip { name = field.Name, length = fClipLength });
			}
		}
		
		myClock.SendMessage ("Start");
		return myClock;
	}
	
	/// <summary>
	/// One frame at game time fTime: a touch begins if bTouch, Update runs, then the Invokes that are due.
	/// </summary>
	public static void stepFrame(GameControllerScript myClock, float fTime, bool bTouch)
	{
		Time.time							= fTime;
		Input.touches						= bTouch ? new Touch[] { new Touch { phase = TouchPhase.Began } } : new Touch[0];
		myClock.SendMessage ("Update");
		myClock.runDueInvokes ();
	}
	
	public static void Main()
	{
		GameControllerScript myClock		= buildScene ();
		Stopwatch myWatch					= Stopwatch.StartNew ();
		Task<string> nextLine				= Task.Run (Console.ReadLine);
		string sShown						= null;
		
		// Runs until the input has ended and the clock accepts touches again.
		while (nextLine != null || myClock.bTouchable == false)
		{
			bool bTouch						= false;
			if (nextLine != null && nextLine.IsCompleted)
			{
				bTouch						= nextLine.Result != null;
				nextLine					= bTouch ? Task.Run (Console.ReadLine) : null;
			}
			
			stepFrame (myClock, (float) myWatch.Elapsed.TotalSeconds, bTouch);
			
			string sTexts					= myClock.myText.text + " | " + myClock.myDay.text + " | " + myClock.myMonthDay.text;
			if (sTexts != sShown)
			{
				Console.WriteLine (sTexts);
				sShown						= sTexts;
			}
			
			Thread.Sleep (16);
		}
	}
}
