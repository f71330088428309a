/*
 * Shows the current time, weekday and date on three UI texts each frame and, when the screen is
 * touched, speaks them by chaining audio clips on one AudioSource. Update copies the clock into
 * the fields and fills the texts, and a new touch calls playDateTime, which starts playHour and
 * locks touches for five seconds. Each play method picks a clip from the fields, plays it and uses
 * Invoke to call the next step after that clip's length, in the order hour, minute tens, minute
 * units, AM/PM, weekday, month, day of month. The steps are called by name through Invoke, so
 * renaming any of them breaks the chain.
 */
using UnityEngine;
using UnityEngine.UI;


public class GameControllerScript : MonoBehaviour {
	
	/// <summary>
	/// Copy of the clock that the speech chain reads; Update refreshes it only while bTouchable is
	/// true.
	/// </summary>
	private int						iMinute;
	/// <summary>
	/// Holds 0 to 12 after Update folds afternoon hours down; 0 stands for midnight.
	/// </summary>
	private int						iHour;
	private int						iMonth;
	private int						iDayOfMonth;
	/// <summary>
	/// English weekday name from DayOfWeek.ToString(), matched as text in playDayOfWeek.
	/// </summary>
	private string					sDayOfWeek;
	
	public Text						myText;
	public Text						myDay;
	public Text						myMonthDay;
	
	/// <summary>
	/// Number clips a1 to a20 serve both hours and minutes, and a30 to a50 are minute tens; aO is
	/// played as the tens part of minutes 1 to 9.
	/// </summary>
	public AudioClip				a1;
	public AudioClip				a2;
	public AudioClip				a3;
	public AudioClip				a4;
	public AudioClip				a5;
	public AudioClip				a6;
	public AudioClip				a7;
	public AudioClip				a8;
	public AudioClip				a9;
	public AudioClip				a10;
	public AudioClip				a11;
	public AudioClip				a12;
	public AudioClip				a13;
	public AudioClip				a14;
	public AudioClip				a15;
	public AudioClip				a16;
	public AudioClip				a17;
	public AudioClip				a18;
	public AudioClip				a19;
	public AudioClip				a20;
	public AudioClip				a30;
	public AudioClip				a40;
	public AudioClip				a50;
	public AudioClip				aO;
	public AudioClip				aAm;
	public AudioClip				aPm;
	public AudioClip				aSunday;
	public AudioClip				aMonday;
	public AudioClip				aTuesday;
	public AudioClip				aWednesday;
	public AudioClip				aThursday;
	public AudioClip				aFriday;
	public AudioClip				aSaturday;
	public AudioClip				aJanuary;
	public AudioClip				aFebruary;
	public AudioClip				aMarch;
	public AudioClip				aApril;
	public AudioClip				aMay;
	public AudioClip				aJune;
	public AudioClip				aJuly;
	public AudioClip				aAugust;
	public AudioClip				aSeptember;
	public AudioClip				aOctoboer;
	public AudioClip				aNovember;
	public AudioClip				aDecember;
	public AudioClip				a1st;
	public AudioClip				a2nd;
	public AudioClip				a3rd;
	public AudioClip				a4th;
	public AudioClip				a5th;
	public AudioClip				a6th;
	public AudioClip				a7th;
	public AudioClip				a8th;
	public AudioClip				a9th;
	public AudioClip				a10th;
	public AudioClip				a11th;
	public AudioClip				a12th;
	public AudioClip				a13th;
	public AudioClip				a14th;
	public AudioClip				a15th;
	public AudioClip				a16th;
	public AudioClip				a17th;
	public AudioClip				a18th;
	public AudioClip				a19th;
	public AudioClip				a20th;
	public AudioClip				a21st;
	public AudioClip				a22nd;
	public AudioClip				a23rd;
	public AudioClip				a24th;
	public AudioClip				a25th;
	public AudioClip				a26th;
	public AudioClip				a27th;
	public AudioClip				a28th;
	public AudioClip				a29th;
	public AudioClip				a30th;
	public AudioClip				a31st;
	
	
	
	/// <summary>
	/// The one AudioSource every step plays through; assigning a new clip replaces whatever was
	/// playing, so the steps are spaced by clip length instead of overlapping.
	/// </summary>
	public AudioSource				hourSource;
	
	/// <summary>
	/// Gates both the clock refresh in Update and a new announcement; playDateTime clears it and
	/// makeTouchable sets it again five seconds later.
	/// </summary>
	public bool						bTouchable				= true;
	// Use this for initialization
	void Start () {
		// Keeps the display from dimming so the clock stays visible.
		Screen.sleepTimeout 	= SleepTimeout.NeverSleep;
		bTouchable				= true;
	}
		
	
	// Update is called once per frame
	void Update ()
	{
		bool bIsAM						= true;
		
		// While touches are locked the fields are not refreshed, so the spoken values stay those
		// of the moment of the touch.
		if (bTouchable == true)
		{
			iHour						= System.DateTime.Now.Hour;
			iMinute						= System.DateTime.Now.Minute;
			iMonth						= System.DateTime.Now.Month;
			sDayOfWeek					= System.DateTime.Now.DayOfWeek.ToString();
			iDayOfMonth					= System.DateTime.Now.Day;
			
			// Converts to 12-hour form: 13 to 23 become 1 to 11 and are PM, 12 stays and is PM, 0
			// stays and is AM but is shown as 12. Example: 15 becomes 3 PM.
			if (iHour > 12)
			{
				iHour					-= 12;
				bIsAM					 = false;
			}
			
			if (iHour == 12)
			{
				bIsAM					 = false;
			}
			
			if (iHour == 0) // midnight
			{
				myText.text				= "12";
			}
			
			else
			{
				myText.text				= iHour.ToString();
			}
			
			// The minute is padded to two digits, giving for example 3:07  PM, with two spaces
			// before the suffix.
			myText.text 				+= ":";
			myText.text 				+= System.DateTime.Now.Minute.ToString("D2");
			myText.text					+= "  ";
			
			if (bIsAM == true)
			{
				myText.text 			+= "AM";
			}
			
			else
			{
				myText.text				+= "PM";
			}
			
			// The date line reads for example March 4.
			myDay.text					= System.DateTime.Now.DayOfWeek.ToString ();
			myMonthDay.text				= getMonthText (System.DateTime.Now.Month);
			myMonthDay.text				+= " ";
			myMonthDay.text				+= System.DateTime.Now.Day.ToString();

			// touch detection
			for (int j=0; j < Input.touchCount; j++)
			{
				if (Input.GetTouch(j).phase == TouchPhase.Began)
				{
					playDateTime();
				}
			}
		}
	}
	
	/// <summary>
	/// Maps 1 to 12 to English month names for display; any other value gives "Error".
	/// </summary>
	public string getMonthText(int iMonth)
	{
		switch (iMonth)
		{
			case 1:
				return ("January");
			case 2:
				return ("February");
			case 3:
				return ("March");
			case 4:
				return ("April");
			case 5:
				return ("May");
			case 6:
				return ("June");
			case 7:
				return ("July");
			case 8:
				return ("August");
			case 9:
				return ("September");
			case 10:
				return ("October");
			case 11:
				return ("November");
			case 12:
				return ("December");
		}
		
		return ("Error");
	}
	
	/// <summary>
	/// Called by name through Invoke from playDateTime to reopen touch input and the clock refresh.
	/// </summary>
	public void makeTouchable()
	{
		bTouchable						= true;
	}
	/// <summary>
	/// Entry point of the announcement; the lock is set after the check, so a call made while
	/// locked speaks nothing but still adds another five-second unlock.
	/// </summary>
	public void 	playDateTime()
	{		
		if (bTouchable == true)
		{
			playHour();
		}
		
		bTouchable					= false;
		
		Invoke ("makeTouchable", 5.0f);
	}
	
	/// <summary>
	/// Speaks the tens part of the minute and picks the next step. Minutes 1 to 9 get aO, 10 to 20
	/// get their own clip and end the minute, and 21 to 59 get the tens clip and go on to
	/// playMinutePart2 for the units. Minute 0 leaves the clip null, so nothing is heard.
	/// </summary>
	public void playMinutePart1()
	{	
		AudioClip 						nextPart					= null;
		
		
		// between 0 and 20
		if (iMinute < 21)
		{
			if(iMinute <10)
			{
				if (iMinute  == 1){	nextPart	= aO; }
				if (iMinute  == 2){	nextPart	= aO; }
				if (iMinute  == 3){	nextPart	= aO; }
				if (iMinute  == 4){	nextPart	= aO; }
				if (iMinute  == 5){	nextPart	= aO; }
				if (iMinute  == 6){	nextPart	= aO; }
				if (iMinute  == 7){	nextPart	= aO; }
				if (iMinute  == 8){	nextPart	= aO; }
				if (iMinute  == 9){	nextPart	= aO; }
			}
			else
			{
				if (iMinute  == 10){	nextPart	= a10; }
				if (iMinute  == 11){	nextPart	= a11; }
				if (iMinute  == 12){	nextPart	= a12; }
				if (iMinute  == 13){	nextPart	= a13; }
				if (iMinute  == 14){	nextPart	= a14; }
				if (iMinute  == 15){	nextPart	= a15; }
				if (iMinute  == 16){	nextPart	= a16; }
				if (iMinute  == 17){	nextPart	= a17; }
				if (iMinute  == 18){	nextPart	= a18; }
				if (iMinute  == 19){	nextPart	= a19; }
				if (iMinute  == 20){	nextPart	= a20; }
			}
			
			hourSource.clip				= nextPart;
			hourSource.Play ();
		}
		
		else if (iMinute > 20 && iMinute < 30)
		{
			nextPart					= a20;
		}
		
		else if (iMinute > 29 && iMinute < 40)
		{
			nextPart					= a30;
		}
		else if (iMinute > 39 && iMinute < 50)
		{
			nextPart					= a40;
		}
		else if (iMinute > 49 && iMinute < 60)
		{
			nextPart					= a50;
		}
		
		hourSource.clip					= nextPart;
		hourSource.Play ();
		
		// Example: minute 34 plays a30, then playMinutePart2 plays a4; minute 15 plays a15, then
		// goes straight to AM/PM; minute 0 waits a fixed second, since a null clip has no length.
		if (iMinute > 20 || iMinute < 10)
		{
			if (iMinute == 0)
			{
				Invoke ("playAM", 1.0f);
			}
			
			else
			{
				Invoke ("playMinutePart2", nextPart.length);
			}
		}
		
		else
		{
			Invoke ("playAM", nextPart.length);
		}
	    
	}
	
	/// <summary>
	/// Matches the English weekday string against each name, then moves on to playMonth after the
	/// clip.
	/// </summary>
	public void playDayOfWeek()
	{
		AudioClip						nextPart					= null;
		
		if (sDayOfWeek == "Saturday")
		{
			nextPart					= aSaturday;
		}
		
		else if (sDayOfWeek == "Sunday")
		{
			nextPart					= aSunday;
		}
		
		else if (sDayOfWeek == "Monday")
		{
			nextPart					= aMonday;
		}
		
		else if (sDayOfWeek == "Tuesday")
		{
			nextPart					= aTuesday;
		}
		
		else if (sDayOfWeek == "Wednesday")
		{
			nextPart					= aWednesday;
		}
		
		else if (sDayOfWeek == "Thursday")
		{
			nextPart					= aThursday;
		}
		
		else if (sDayOfWeek == "Friday")
		{
			nextPart					= aFriday;
		}
		hourSource.clip					= nextPart;
		hourSource.Play ();
		Invoke ("playMonth", nextPart.length);
	}
	
	/// <summary>
	/// Picks the month clip from iMonth, 1 to 12, and schedules playDay after it.
	/// </summary>
	public void playMonth()
	{
		AudioClip						nextPart					= null;
		switch (iMonth)
		{
			case (1)  :
				nextPart 				= aJanuary;
				break;
			case (2)  :
				nextPart 				= aFebruary;
				break;
			case (3)  :
				nextPart 				= aMarch;
				break;
			case (4)  :
				nextPart 				= aApril;
				break;
			case (5)  :
				nextPart 				= aMay;
				break;
			case (6)  :
				nextPart 				= aJune;
				break;
			case (7)  :
				nextPart 				= aJuly;
				break;
			case (8)  :
				nextPart 				= aAugust;
				break;
			case (9)  :
				nextPart 				= aSeptember;
				break;
			case (10) :
				nextPart 				= aOctoboer;
				break;
			case (11) :
				nextPart 				= aNovember;
				break;
			case (12) :
				nextPart 				= aDecember;
				break;
			
		}
		hourSource.clip					= nextPart;
		hourSource.Play ();
		
		Invoke ("playDay", nextPart.length);
	}
	
	/// <summary>
	/// Speaks the ordinal day of month from iDayOfMonth, 1 to 31; it is the last step, so nothing
	/// further is invoked.
	/// </summary>
	public void playDay()
	{
		AudioClip						nextPart					= null;
		switch(iDayOfMonth)
		{
			case (1) :
				nextPart				= a1st;
				break;
			
			case (2) :
				nextPart				= a2nd;
				break;
			case (3) :
				nextPart				= a3rd;
				break;
			case (4) :
				nextPart				= a4th;
				break;
			case (5) :
				nextPart				= a5th;
				break;
			case (6) :
				nextPart				= a6th;
				break;
			case (7) :
				nextPart				= a7th;
				break;
			case (8) :
				nextPart				= a8th;
				break;
			case (9) :
				nextPart				= a9th;
				break;
			case (10) :
				nextPart				= a10th;
				break;
			
			case (11) :
				nextPart				= a11th;
				break;
			
			case (12) :
				nextPart				= a12th;
				break;
			case (13) :
				nextPart				= a13th;
				break;
			case (14) :
				nextPart				= a14th;
				break;
			case (15) :
				nextPart				= a15th;
				break;
			case (16) :
				nextPart				= a16th;
				break;
			case (17) :
				nextPart				= a17th;
				break;
			case (18) :
				nextPart				= a18th;
				break;
			case (19) :
				nextPart				= a19th;
				break;
			case (20) :
				nextPart				= a20th;
				break;
			
			case (21) :
				nextPart				= a21st;
				break;
			case (22) :
				nextPart				= a22nd;
				break;
			case (23) :
				nextPart				= a23rd;
				break;
			case (24) :
				nextPart				= a24th;
				break;
			case (25) :
				nextPart				= a25th;
				break;
			case (26) :
				nextPart				= a26th;
				break;
			case (27) :
				nextPart				= a27th;
				break;
			case (28) :
				nextPart				= a28th;
				break;
			case (29) :
				nextPart				= a29th;
				break;
			case (30) :
				nextPart				= a30th;
				break;
				
			case (31) :
				nextPart				= a31st;
				break;
		}
		hourSource.clip					= nextPart;
		hourSource.Play ();
	}
	
	public void playMinutePart2()
	{
		AudioClip						nextPart					= null;
		
		// Units digit of the minute: 34 gives 4. A zero units digit, as in 30, has no clip, so
		// playAM follows after one second.
		int rem							= iMinute % 10;

		switch (rem)
		{
		case 1 :
			nextPart					= a1;
			break;
			
		case 2 :
			nextPart					= a2;
			break;
			
		case 3 :
			nextPart					= a3;
			break;
			
		case 4 :
			nextPart					= a4;
			break;
			
		case 5 :
			nextPart					= a5;
			break;
			
		case 6 :
			nextPart					= a6;
			break;
			
		case 7 :
			nextPart					= a7;
			break;
			
		case 8 :
			nextPart					= a8;
			break;
			
		case 9 :
			nextPart					= a9;
			break;
			
		default :
			break;
		}
		
		if (nextPart != null)
		{
			hourSource.clip				= nextPart;
			hourSource.Play ();
		    
			Invoke ("playAM", nextPart.length);
		}
		
		else
		{
			Invoke ("playAM", 1.0f);
		}
	}
	
	/// <summary>
	/// Speaks AM or PM and schedules playDayOfWeek after the clip.
	/// </summary>
	public void playAM()
	{
		// Reads the 24-hour clock again because Update folded the iHour field to 0 to 12, where it
		// no longer tells AM from PM; this local hides the field. Hours 0 to 11 give AM, 12 to 23
		// give PM.
		int iHour 						= System.DateTime.Now.Hour;
		AudioClip						nextPart					= null;
		
		if (iHour < 12 || iHour == 0)
		{
			nextPart					= aAm;
		}
		
		else
		{
			nextPart					= aPm;
		}
		
		hourSource.clip					= nextPart;
		hourSource.Play ();
	    
		Invoke ("playDayOfWeek", nextPart.length);
	}

	/// <summary>
	/// First step of the announcement: speaks the hour from the iHour copy and schedules
	/// playMinutePart1 after the clip.
	/// </summary>
	public void playHour()
	{	
		// Folds a 24-hour value to 1 to 12; values stored by Update are already folded and pass
		// through unchanged.
		if (iHour > 12)
		{
			iHour						-= 12;
		}
		
		AudioClip						nextPart					= null;
		switch (iHour)
		{
			case 1 :
				nextPart				= a1;
				break;
				
			case 2 :
				nextPart 				= a2;
				break;
				
			case 3 :
				nextPart 				= a3;
				break;
				
			case 4 :
				nextPart 				= a4;
				break;
				
			case 5 :
				nextPart 				= a5;
				break;
				
			case 6 :
				nextPart 				= a6;
				break;
				
			case 7 :
				nextPart 				= a7;
				break;
				
			case 8 :
				nextPart 				= a8;
				break;
				
			case 9 :
				nextPart 				= a9;
				break;
				
			case 10 :
				nextPart 				= a10;
				break;
				
			case 11 :
				nextPart 				= a11;
				break;
				
			case 12 :
				nextPart 				= a12;
				break;
				
			// Midnight, stored as 0, is spoken as twelve, matching the 12 shown on screen.
			case 0 :
				nextPart 				= a12;
				break;
				
			default :
				break;
		}
		
		
		hourSource.clip					= nextPart;
		hourSource.Play ();
		
		Invoke ("playMinutePart1", nextPart.length);
	}
}
