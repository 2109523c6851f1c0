/*
 * Carries one event's data with every field kept as a string: text properties pass through
 * unchanged, while integer properties store the decimal text of what is set and run int.Parse on
 * each read. The bundle list is held by reference and has no default, so it stays null until
 * assigned.
 */
using UnityEngine;
using System.Collections.Generic; 

public class NewEventData 
{
	private string mEvtId;
	private string mEvtName;
	private string mEvtDesc;
	private string mEvtStartDt;
	private string mEvtEndDt;
	private string mEvtImgURL;

	private string mSubPartCnt;

	private string mDemandSaucyN;
	private string mDemandSaucyH;

	private List<AssetBundleData> mBundleResult;

	public string evtId 			
	{ 
		set { mEvtId = value.ToString(); }
		get	{ return mEvtId;	}
	}

	public string evtName 			
	{ 
		set { mEvtName = value.ToString(); }
		get	{ return mEvtName;	}
	}

	public string evtDesc 		
	{ 
		set { mEvtDesc = value.ToString(); }
		get	{ return mEvtDesc;	}
	}

	public string evtStartDt 		
	{ 
		set { mEvtStartDt = value.ToString(); }
		get	{ return mEvtStartDt;	}
	}

	public string evtEndDt 			
	{ 
		set { mEvtEndDt = value.ToString(); }
		get	{ return mEvtEndDt;	}
	}

	public string evtImgURL	
	{ 
		set { mEvtImgURL = value.ToString(); }
		get	{ return mEvtImgURL;	}
	}

	public int subPartCnt			
	{ 
		set { mSubPartCnt = value.ToString(); }
		// Reads -1 until assigned, from the constructor's default.
		get	{ return int.Parse( mSubPartCnt );	}
	}

	public int demandSaucyN			
	{ 
		set { mDemandSaucyN = value.ToString(); }
		get	{ return int.Parse( mDemandSaucyN );	}
	}
	public int demandSaucyH			
	{ 
		set { mDemandSaucyH = value.ToString(); }
		get	{ return int.Parse( mDemandSaucyH );	}
	}

	public List<AssetBundleData> bundleResult	
	{ 
		set { mBundleResult = value;}
		get	{ return mBundleResult;	}
	}

	public NewEventData()
	{
		mEvtId = string.Empty;
		mEvtName = string.Empty;
		mEvtDesc = string.Empty;
		mEvtStartDt = string.Empty;
		mEvtEndDt = string.Empty;
		mEvtImgURL = string.Empty;


		mSubPartCnt = "-1";

		// Both start empty, so reading demandSaucyN or demandSaucyH before a value is set throws
		// FormatException from int.Parse.
		mDemandSaucyN = string.Empty;
		mDemandSaucyH = string.Empty;
	}
}
