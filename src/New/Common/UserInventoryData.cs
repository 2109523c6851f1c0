/*
 * Describes one owned inventory item: its category number, wearing status, id, count and name,
 * with category and count kept as decimal text.
 */
using UnityEngine;

public class UserInventoryData 
{
	private string mCategoryComp;
	private string mWearingStat;
	private string mItemId;
	private string mItemCnt;
	private string mItemName;

	public int categoryComp		
	{ 
		set { mCategoryComp = value.ToString();}
		get	{ return int.Parse( mCategoryComp );	}
	}

	public string wearingStat 			
	{ 
		set { mWearingStat = value.ToString(); }
		get	{ return mWearingStat;	}
	}

	public string itemId 			
	{ 
		set { mItemId = value.ToString();}
		get	{ return mItemId;	}
	}

	public int itemCnt		
	{ 
		set { mItemCnt = value.ToString(); }
		get	{ return int.Parse( mItemCnt );	}
	}

	public string itemName 			
	{ 
		set { mItemName = value.ToString(); }
		get	{ return mItemName;	}
	}

	public UserInventoryData()
	{
		// Category and count start as "0" so their getters parse before assignment; the text
		// fields start empty.
		mCategoryComp = "0";
		mWearingStat = string.Empty;
		mItemId = string.Empty;
		mItemCnt = "0";
		mItemName = string.Empty;
	}
}
