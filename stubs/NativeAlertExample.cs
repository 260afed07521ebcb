// Stand-in for the phone's native alert plug-in: nothing pops up; ShowAlert prints that the alert
// shows. gunsshowtimes is the count that Menu keeps in it.
using UnityEngine;

public static class NativeAlertExample
{
	public static int gunsshowtimes;

	public static void ShowAlert ()
	{
		Debug.Log ("NativeAlertExample: the native alert shows");
	}
}
