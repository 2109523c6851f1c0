/*
 * Defines two string-backed mail records: LetterData holds a full letter with its text, attached
 * item, inventory category, count, expiry and receive status, and LetterGetItemData holds just the
 * letter id, category, item id and count. Counts are stored as decimal text and parsed on each
 * read.
 */
using UnityEngine;

public class LetterData
{
	private string mLetterId;
	private string mLetterType;
	private string mLetterTxt;
	private string mItemId;
	private string mItemName;
	private string mCategoryInven;
	private string mItemCnt;
	private string mExpiredDt;
	private string mReceiveStat;

	/// <summary>
	/// Setters here call ToString on the value, so assigning null to any string property throws
	/// NullReferenceException.
	/// </summary>
	public string letterId 			
	{ 
		set { mLetterId = value.ToString(); }
		get	{ return mLetterId;	}
	}

	public string letterType 		
	{ 
		set { mLetterType = value.ToString();}
		get	{ return mLetterType;	}
	}

	public string letterTxt		
	{ 
		set { mLetterTxt = value.ToString();}
		get	{ return mLetterTxt;	}
	}

	public string itemId 			
	{ 
		set { mItemId = value.ToString();}
		get	{ return mItemId;	}
	}

	public string itemName 			
	{ 
		set { mItemName = value.ToString(); }
		get	{ return mItemName;	}
	}

	public string categoryInven 	
	{ 
		set { mCategoryInven = value.ToString(); }
		get	{ return mCategoryInven;	}
	}

	public int itemCnt				
	{ 
		set { mItemCnt = value.ToString(); }
		// Setting 10 stores "10"; the constructor's "0" lets an unset count read 0.
		get	{ return int.Parse( mItemCnt );		}
	}

	public string expiredDt		
	{ 
		set { mExpiredDt = value.ToString(); }
		get	{ return mExpiredDt;	}
	}


	public string receiveStat 	
	{ 
		set { mReceiveStat = value.ToString(); }
		get	{ return mReceiveStat;	}
	}


	public LetterData()
	{
		mLetterId = string.Empty;
		mLetterType = string.Empty;
		mLetterTxt = string.Empty;
		mItemId = string.Empty;
		mItemName = string.Empty;
		mCategoryInven = string.Empty;
		mItemCnt = "0";
		mExpiredDt = string.Empty;
		mReceiveStat = string.Empty;
	}
}


/// <summary>
/// Slimmer record carrying only what identifies a received item; its fields mirror the matching
/// ones in LetterData.
/// </summary>
public class LetterGetItemData
{
	private string mLetterId;
	private string mCategoryInven;
	private string mItemId;
	private string mItemCnt;

	public string letterId 			
	{ 
		set { mLetterId = value.ToString(); }
		get	{ return mLetterId;	}
	}

	public string categoryInven 	
	{ 
		set { mCategoryInven = value.ToString(); }
		get	{ return mCategoryInven;	}
	}

	public string itemId 			
	{ 
		set { mItemId = value.ToString();}
		get	{ return mItemId;	}
	}

	public int itemCnt				
	{ 
		set { mItemCnt = value.ToString(); }
		get	{ return int.Parse( mItemCnt );		}
	}


	public LetterGetItemData()
	{
		mLetterId = string.Empty;
		mCategoryInven = string.Empty;
		mItemId = string.Empty;
		// Same "0" default as LetterData, so itemCnt parses before being set.
		mItemCnt = "0";
	}
}
