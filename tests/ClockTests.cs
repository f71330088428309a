// Runs the clock through the example's scene and frame step, with game time set by hand. One class,
// as the engine stand-in's time, input, screen and the console are shared.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ClockTests
{
	private StringWriter					myOutput				= new StringWriter ();
	
	public ClockTests()
	{
		Console.SetOut (myOutput);
	}
	
	/// <summary>
	/// Sets the local time zone so that the local hour is iHour.
	/// </summary>
	private static void setLocalHour(int iHour)
	{
		int iOffset							= (iHour - DateTime.UtcNow.Hour + 36) % 24 - 12;
		Environment.SetEnvironmentVariable ("TZ", "Etc/GMT" + (iOffset > 0 ? "-" : "+") + Math.Abs (iOffset));
		TimeZoneInfo.ClearCachedData ();
	}
	
	private static void setStored(GameControllerScript myClock, string sField, object value)
	{
		typeof(GameControllerScript).GetField (sField, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (myClock, value);
	}
	
	/// <summary>
	/// Steps one frame and returns the clips played since the last call, each as "time:clip".
	/// </summary>
	private List<string> frame(GameControllerScript myClock, float fTime, bool bTouch)
	{
		Program.stepFrame (myClock, fTime, bTouch);
		List<string> played					= new List<string> ();
		foreach (string sClip in myOutput.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries))
		{
			played.Add (fTime.ToString (CultureInfo.InvariantCulture) + ":" + sClip.Trim ());
		}
		myOutput.GetStringBuilder ().Clear ();
		return played;
	}
	
	/// <summary>
	/// Steps one frame without a touch, again if the minute turned meanwhile, and returns the time it showed.
	/// </summary>
	private DateTime frameAtClock(GameControllerScript myClock)
	{
		while (true)
		{
			DateTime before					= DateTime.Now;
			frame (myClock, 0f, false);
			DateTime after					= DateTime.Now;
			if (before.Minute == after.Minute)
			{
				return after;
			}
		}
	}
	
	private static string clockText(DateTime now)
	{
		return now.ToString ("h:mm  tt", CultureInfo.InvariantCulture);
	}
	
	[Fact]
	public void getMonthTextNamesMonthsOneToTwelveOnly()
	{
		GameControllerScript myClock		= Program.buildScene ();
		Assert.Equal ("January", myClock.getMonthText (1));
		Assert.Equal ("December", myClock.getMonthText (12));
		Assert.Equal ("Error", myClock.getMonthText (0));
		Assert.Equal ("Error", myClock.getMonthText (13));
	}
	
	[Fact]
	public void startKeepsScreenAwakeAndFrameShowsTimeAndDate()
	{
		Screen.sleepTimeout					= 0;
		GameControllerScript myClock		= Program.buildScene ();
		DateTime now						= frameAtClock (myClock);
		
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal (clockText (now), myClock.myText.text);
		Assert.Equal (now.DayOfWeek.ToString (), myClock.myDay.text);
		Assert.Equal (now.ToString ("MMMM d", CultureInfo.InvariantCulture), myClock.myMonthDay.text);
	}
	
	[Theory]
	[InlineData (0)]
	[InlineData (12)]
	[InlineData (13)]
	public void displayUsesTwelveHourClock(int iHour)
	{
		setLocalHour (iHour);
		GameControllerScript myClock		= Program.buildScene ();
		DateTime now						= frameAtClock (myClock);
		
		Assert.Equal (iHour, now.Hour);
		Assert.Equal (clockText (now), myClock.myText.text);
	}
	
	[Fact]
	public void touchSpeaksTimeAndDateInOrderAndOnTime()
	{
		setLocalHour (13);
		GameControllerScript myClock		= Program.buildScene ();
		List<string> played					= frame (myClock, 0f, true);
		
		// The date the speech uses is the one stored at the touch; fixed here to Saturday, December 12 at :07.
		setStored (myClock, "iMinute", 7);
		setStored (myClock, "iMonth", 12);
		setStored (myClock, "sDayOfWeek", "Saturday");
		setStored (myClock, "iDayOfMonth", 12);
		for (float fTime = 0.25f; fTime <= 4f; fTime += 0.25f)
		{
			played.AddRange (frame (myClock, fTime, false));
		}
		
		Assert.Equal (new[] { "0:a1", "0.5:aO", "0.5:aO", "1:a7", "1.5:aPm", "2:aSaturday", "2.5:aDecember", "3:a12th" }, played);
	}
	
	[Fact]
	public void touchWithinFiveSecondsIsIgnoredAndDisplayHolds()
	{
		setLocalHour (13);
		GameControllerScript myClock		= Program.buildScene ();
		frame (myClock, 0f, true);
		string sShown						= myClock.myText.text;
		
		setLocalHour (15);
		for (float fTime = 0.25f; fTime < 4.75f; fTime += 0.25f)
		{
			frame (myClock, fTime, false);
		}
		Assert.Empty (frame (myClock, 4.75f, true));
		Assert.Equal (sShown, myClock.myText.text);
		
		frame (myClock, 5f, false);
		Assert.Equal ("5.25:a3", frame (myClock, 5.25f, true)[0]);
		Assert.StartsWith ("3:", myClock.myText.text);
	}
	
	[Theory]
	[InlineData (0, new[] { "1:aPm" })]
	[InlineData (7, new[] { "0:aO", "0:aO", "0.5:a7", "1:aPm" })]
	[InlineData (15, new[] { "0:a15", "0:a15", "0.5:aPm" })]
	[InlineData (34, new[] { "0:a30", "0.5:a4", "1:aPm" })]
	[InlineData (40, new[] { "0:a40", "1.5:aPm" })]
	public void minuteIsSpokenByItsRule(int iMinute, string[] expected)
	{
		setLocalHour (13);
		GameControllerScript myClock		= Program.buildScene ();
		frame (myClock, 0f, false);
		
		// Holds the stored values, as a touch does, and sets the minute.
		myClock.bTouchable					= false;
		setStored (myClock, "iMinute", iMinute);
		myClock.playMinutePart1 ();
		List<string> played					= new List<string> ();
		for (float fTime = 0f; fTime <= 2f && played.Exists (sClip => sClip.EndsWith (":aPm")) == false; fTime += 0.5f)
		{
			played.AddRange (frame (myClock, fTime, false));
		}
		
		Assert.Equal (expected, played);
	}
}
