/*
 * Holds the player's account and resource values, all as strings: ids, name, access count and
 * date, a status string, heart, ticket, gem and coin balances, stats, likes and wardrobe counts.
 * Integer properties store their decimal text on set and int.Parse it on each get, and the
 * constructor seeds every numeric field with "0" so each getter parses before anything is
 * assigned.
 */
using UnityEngine;

public class UserData 
{
	private string mUserId;
	private string mFaceBookId;
	private string mUserName;
	private string mAccessCnt;
	private string mLastAccessDt;
	private string mTopOfWarriorStat;
	private string mHeart;
	private string mTicket;
	private string mGem;
	private string mCoin;
	private string mBeauty;
	private string mSaucy;
	private string mIntegrity;
	private string mIntegritySum;
	private string mLikes;
	private string mWardrobeCnt;
	private string mWardrobeUseCnt;

	public string userId 			
	{ 
		set { mUserId = value.ToString(); }
		get	{ return mUserId;	}
	}
	
	public string userName 			
	{ 
		// A null name is ignored and the previous value kept, unlike userId, whose setter throws
		// NullReferenceException on null.
		set { if(value != null) { mUserName = value.ToString();}	}
		get	{ return mUserName;	}
	}

	public string faceBookId 		
	{ 
		// Null is skipped the same way, so an absent id leaves the empty default in place.
		set { if(value != null) { mFaceBookId = value.ToString(); }}
		get	{ return mFaceBookId;	}
	}

	public int accessCnt 			
	{ 
		set { mAccessCnt = value.ToString(); }
		get	{ return int.Parse(mAccessCnt);	}
	}

	public string lastAccessDt 			
	{ 
		set { mLastAccessDt = value.ToString(); }
		get	{ return mLastAccessDt;	}
	}

	public string topOfWarriorStat 			
	{ 
		set { mTopOfWarriorStat = value.ToString(); }
		get	{ return mTopOfWarriorStat;	}
	}

	public int heart			
	{ 
		set { mHeart = value.ToString();}
		// Balance round-trip: setting heart to 5 stores "5" and later reads parse back 5.
		get	{ return int.Parse(mHeart);	}
	}

	public int ticket  			
	{ 
		set { mTicket = value.ToString(); }
		get	{ return int.Parse(mTicket);	}
	}

	public int gem 		
	{ 
		set { mGem = value.ToString(); }
		get	{ return int.Parse(mGem);	}
	}

	public int coin 			
	{ 
		set { mCoin = value.ToString();}
		get	{ return int.Parse(mCoin);	}
	}

	public int beauty 			
	{ 
		set { mBeauty = value.ToString(); }
		get	{ return int.Parse(mBeauty);	}
	}

	public int saucy 			
	{ 
		set { mSaucy = value.ToString(); }
		get	{ return int.Parse(mSaucy);	}
	}

	public int integrity 			
	{ 
		set { mIntegrity = value.ToString(); }
		get	{ return int.Parse(mIntegrity);	}
	}

	public int integritySum	  	
	{ 
		set { mIntegritySum = value.ToString(); }
		// integritySum is kept separately from integrity; neither is derived from the other here.
		get	{ return int.Parse(mIntegritySum); }
	}

	public int likes 			
	{ 
		set	{ mLikes = value.ToString(); }
		get	{ return int.Parse(mLikes); }
	}

	public int wardrobeCnt 			
	{ 
		set { mWardrobeCnt = value.ToString(); }
		get	{ return int.Parse(mWardrobeCnt); }
	}

	public int wardrobeUseCnt 				
	{ 
		set { mWardrobeUseCnt = value.ToString();}
		get	{ return int.Parse( mWardrobeUseCnt );	}
	}

	public UserData()
	{
		mUserId = string.Empty;
		mFaceBookId = string.Empty;
		mUserName = string.Empty;		
		mAccessCnt = "0";
		mLastAccessDt = string.Empty;
		mTopOfWarriorStat = string.Empty;
		mHeart = "0";
		mTicket = "0";
		mGem = "0";
		mCoin = "0";
		mBeauty = "0";
		mSaucy = "0";
		mIntegrity = "0";
		mIntegritySum = "0";
		mLikes = "0";
		mWardrobeCnt = "0";
		mWardrobeUseCnt = "0";

	}
}
