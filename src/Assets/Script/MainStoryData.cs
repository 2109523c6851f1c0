/*
 * Describes one main-story entry by main part and sub-part number plus a modification date and two
 * checkpoint strings, with the numbers stored as decimal text.
 */
using UnityEngine;

public class MainStoryData 
{
	private string mMainPart;
	private string mSubPart;
	private string mStoryModDt;
	private string mCategoryChkPoint;
	private string mCategoryChkPointStory;

	public int mainPart 			
	{ 
		set { mMainPart = value.ToString();	}
		// Both part numbers start as "0", so an unset entry reads as part 0-0 instead of failing
		// to parse.
		get	{ return int.Parse( mMainPart );		}
	}

	public int subPart 				
	{ 
		set { mSubPart = value.ToString(); }
		get	{ return int.Parse( mSubPart );	}
	}

	public string storyModDt 	
	{ 
		set { mStoryModDt = value.ToString(); }
		get	{ return mStoryModDt;	}
	}

	public string categoryChkPoint
	{ 
		set { mCategoryChkPoint = value.ToString();}
		get	{ return mCategoryChkPoint;	}
	}

	public string categoryChkPointStory	
	{ 
		set { mCategoryChkPointStory = value.ToString(); }
		get	{ return mCategoryChkPointStory;	}
	}

	public MainStoryData()
	{
		mMainPart = "0";
		mSubPart = "0";
		mStoryModDt = string.Empty;
		mCategoryChkPoint = string.Empty;
		mCategoryChkPointStory = string.Empty;
	}
}
