/*
 * Declares a singleton that holds a screenshot texture and a saving flag.
 */
using UnityEngine;

public class SaveGameManager : ClassSingleton<SaveGameManager>
{	
	private Texture2D mScreenImage;
	private bool mSaving;
}
