/*
 * Keeps one character's play state: id, name, ending category and phase, crush degree, ending
 * count and event id. Integer values are stored as their decimal text and parsed back on each
 * read.
 */
using UnityEngine;

public class PlayingCharacterData 
{
	private string mCharacterId;
	private string mCategoryEnding;
	private string mCategoryEndingPhase;
	private string mCrushDegree;
	private string mCharacterName;
	private string mEndingCnt;
	private string mEvtId;

	public string characterId 			
	{ 
		set { mCharacterId = value.ToString(); }
		get	{ return mCharacterId;	}
	}

	public string categoryEnding 	
	{ 
		set { mCategoryEnding = value.ToString(); }
		get	{ return mCategoryEnding;	}
	}

	public string categoryEndingPhase 	
	{ 
		set { mCategoryEndingPhase = value.ToString();}
		get	{ return mCategoryEndingPhase;	}
	}

	public int crushDegree 				
	{ 
		set { mCrushDegree = value.ToString();}
		get	{ return int.Parse(mCrushDegree);	}
	}

	public string characterName 	
	{ 
		set { mCharacterName = value.ToString(); }
		get	{ return mCharacterName;	}
	}

	public int endingCnt 				
	{ 
		set { mEndingCnt = value.ToString();}
		get	{ return int.Parse(mEndingCnt);		}
	}

	public string evtId 			
	{ 
		set { mEvtId = value.ToString(); }
		get	{ return mEvtId;	}
	}

	public PlayingCharacterData()
	{
		mCharacterId = string.Empty;
		mCategoryEnding = string.Empty;
		// The ending phase starts as "N" rather than empty, while crush degree and ending count
		// start at "0" so their getters parse cleanly.
		mCategoryEndingPhase = "N";
		mCrushDegree = "0";
		mCharacterName = string.Empty;
		mEndingCnt = "0";
		mEvtId = string.Empty;
	}
}
