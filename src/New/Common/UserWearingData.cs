/*
 * Describes one worn item by id, name and wardrobe category, all plain strings that start empty;
 * setters call ToString, so assigning null throws.
 */
using UnityEngine;

public class UserWearingData 
{
	private string mItemId;
	private string mItemName;
	private string mCategoryWardrobe;

	public string itemId 			
	{ 
		set { mItemId = value.ToString(); }
		get	{ return mItemId;	}
	}

	public string itemName 			
	{ 
		set { mItemName = value.ToString();}
		get	{ return mItemName;	}
	}

	public string categoryWardrobe 		
	{ 
		set { mCategoryWardrobe = value.ToString(); }
		get	{ return mCategoryWardrobe;	}
	}

	public UserWearingData()
	{
		mItemId = string.Empty;
		mItemName = string.Empty;
		mCategoryWardrobe = string.Empty;
	}
}
