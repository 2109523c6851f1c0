/*
 * Holds one compensation item's description, id, name, image name and count on a MonoBehaviour,
 * storing everything as strings.
 */
using UnityEngine;


public class CompData : MonoBehaviour
{
	private string mCompenDesc;
	private string mItemId;
	private string mItemName;
	private string mItemImgName;
	private string mItemCnt;

	public string compenDesc 		
	{ 
		set { mCompenDesc = value.ToString(); }
		get	{ return mCompenDesc;	}
	}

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

	public string itemImgName 		
	{ 
		set { mItemImgName = value.ToString();}
		get	{ return mItemImgName;	}
	}

	public int itemCnt 				
	{ 
		set { mItemCnt = value.ToString();}
		// Parses the stored text on each read: setting 5 stores "5" and reads back 5, and the
		// constructor's "0" makes an unset count read 0.
		get	{ return int.Parse( mItemCnt );		}
	}

	public CompData()
	{
		mCompenDesc = string.Empty;
		mItemId = string.Empty;
		mItemName = string.Empty;
		mItemImgName = string.Empty;
		mItemCnt = "0";
	}
}
