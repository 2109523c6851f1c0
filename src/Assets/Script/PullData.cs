/*
 * Holds one prize item for a gamble event on a MonoBehaviour: item id, name, description, rarity
 * grade, owned count, and the event's start, end and image URL, all as strings.
 */
using UnityEngine;

public class PullData : MonoBehaviour
{
	private string mItemId;				// 아이템 ID
	private string mItemName;			// 아이템명
	private string mItemDesc; 			// 아이템 설명
	private string mCategoryDegree; 	// 아이템 희귀 등급
	private string mItemCnt; 			// 보유개수
	private string mGambleStartDt;		// 경품 이벤트 시작 일시
	private string mGambleEndDt;		// 경품 이벤트 종료 일시
	private string mGambleImgURL;		// 경품 이벤트 이미지 URL 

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

	public string itemDesc 			
	{ 
		set { mItemDesc = value.ToString();}
		get	{ return mItemDesc;	}
	}

	
	public int categoryDegree	   	
	{ 
		set { mCategoryDegree = value.ToString();}
		// Rarity grade is parsed from its stored text on each read; it starts as "0", so an unset
		// item reads grade 0.
		get	{ return int.Parse( mCategoryDegree );	}
	}

	public int itemCnt 		
	{ 
		set { mItemCnt = value.ToString();}
		// Owned count round-trips through text the same way: setting 3 stores "3" and reads back
		// 3.
		get	{ return int.Parse( mItemCnt );	}
	}

	public string gambleStartDt 			
	{ 
		set { mGambleStartDt = value.ToString();}
		get	{ return mGambleStartDt;	}
	}

	public string gambleEndDt 			
	{ 
		set { mGambleEndDt = value.ToString();}
		get	{ return mGambleEndDt;	}
	}

	public string gambleImgURL 			
	{ 
		set { mGambleImgURL = value.ToString();}
		get	{ return mGambleImgURL;	}
	}

	public PullData()
	{
		mItemId = string.Empty;
		mItemName = string.Empty;
		mItemDesc = string.Empty;
		mCategoryDegree = "0";
		mItemCnt = "0";
		mGambleStartDt = string.Empty;
		mGambleEndDt = string.Empty;
		mGambleImgURL = string.Empty;
	}
}
