/*
 * Random helpers that draw from one time-seeded generator shared by all callers.
 */
using System;

public sealed class iRandom
{
	private static readonly System.Random s_random = new System.Random ((int)DateTime.Now.Ticks);
	
	public static System.Random Random()
	{
		// Each call returns a new generator seeded from the shared one, so generators created in
		// quick succession still differ.
		return new System.Random (s_random.Next ());
	}
	
	public static int Range(int start, int end)
	{
		// end is exclusive: Range(1, 7) yields 1 through 6.
		return s_random.Next (start, end);
	}
}
