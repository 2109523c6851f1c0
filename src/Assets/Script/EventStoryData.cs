/*
 * Describes one event story entry: event name and id, sub-part number, modification date and two
 * checkpoint strings, all kept as strings.
 */
using UnityEngine;

public class EventStoryData
{
	private string mEvtName;
	private string mSubPart;
	private string mStoryModDt;
	private string mEvtId;
	private string mCategoryChkPoint;
	private string mCategoryChkPointStory;

	public string evtName 			
	{ 
		// Every setter calls ToString on its value, so assigning null to a string property throws
		// NullReferenceException.
		set { mEvtName = value.ToString(); }
		get	{ return mEvtName;	}
	}

	public int subPart 				
	{ 
		set { mSubPart = value.ToString();	}
		// Parsed on every read; the constructor's "0" means an unset sub-part reads 0 rather than
		// throwing.
		get	{ return int.Parse( mSubPart );		}
	}

	public string storyModDt		
	{ 
		set { mStoryModDt = value.ToString(); }
		get	{ return mStoryModDt;	}
	}

	public string evtId 			
	{ 
		set { mEvtId = value.ToString(); }
		get	{ return mEvtId;	}
	}

	public string categoryChkPoint	
	{ 
		set { mCategoryChkPoint = value.ToString();}
		get	{ return mCategoryChkPoint;	}
	}

	public string categoryChkPointStory	
	{ 
		set { mCategoryChkPointStory = value.ToString();}
		get	{ return mCategoryChkPointStory;	}
	}

	public EventStoryData()
	{
		mEvtName = string.Empty;
		mSubPart = "0";
		mStoryModDt = string.Empty;
		mEvtId = string.Empty;
		mCategoryChkPoint = string.Empty;
		mCategoryChkPointStory = string.Empty;
	}
}
