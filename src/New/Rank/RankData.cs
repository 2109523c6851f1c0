/*
 * Holds one ranking row: user id and name, a date category, and an integer index, rank and
 * integrity sum stored as text and parsed on each read.
 */
using UnityEngine;

public class RankData  
{
	private string mUserId;
	private string mUserName;
	private string mDateCategory;
	
	private string mIdx;
	private string mWarriorRank;
	private string mIntegritySum;

	public string userId 			
	{ 
		// Null ids and names are skipped, keeping the previous value, which starts as an empty
		// string.
		set {if(value != null) { mUserId = value.ToString(); }}
		get	{ return mUserId;	}
	}
	
	public string userName 			
	{ 
		set { if(value != null) { mUserName = value.ToString();}	}
		get	{ return mUserName;	}
	}

	public string dateCategory 		
	{ 
		set { mDateCategory = value.ToString(); }
		get	{ return mDateCategory;	}
	}

	public int idx				
	{ 
		set { mIdx = value.ToString();}
		get	{ return int.Parse( mIdx );	}
	}

	public int warriorRank 		  
	{ 
		set { mWarriorRank = value.ToString(); }
		get	{ if(mWarriorRank != null) { return int.Parse(mWarriorRank); } else { return 0; }}
	}

	public int integritySum		   
	{ 
		set { mIntegritySum = value.ToString(); }
		get	{ return int.Parse( mIntegritySum ); }
	}

	public RankData()
	{
		mUserId = string.Empty;
		mUserName = string.Empty;
		mDateCategory = string.Empty;
		
		// Numeric fields start at "0" so idx, warriorRank and integritySum read 0 before being
		// set.
		mIdx = "0";
		mWarriorRank = "0";
		mIntegritySum = "0";		
	}
}
