// Stand-in for the platform's share sheet (a device part, not here): it prints the text it is given.
using UnityEngine;

public static class ShareSheet
{
	public static void Share (string text)
	{
		Engine.Log ("share: " + text);
	}
}
