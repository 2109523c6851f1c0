using UnityEngine;

public class RegenData :  MonoBehaviour
{
	private string mTarget;				// 보상 종류
	private string mRecoveryAbillity;	// 보상 개수
	private string mRemainSec;			// 보상이 다시 차기까지의 시간
	private string mRegenSec;			// 하트 한 개 혹은 보상한 개수가 몇 초 마다 차는지

	public int target
	{
		set { mTarget = value.ToString(); }
		get { if(mTarget != null) { return int.Parse(mTarget); } else { return 0; }}
	}

	public int recoveryAbillity
	{
		set { mRecoveryAbillity = value.ToString(); }
		get { return int.Parse(mRecoveryAbillity); }
	}

	public int remainSec
	{
		set { mRemainSec = value.ToString(); }
		get { return int.Parse(mRemainSec); }
	}

	public int regenSec
	{
		set { mRegenSec = value.ToString(); }
		get { return int.Parse(mRegenSec); }
	}

	public RegenData()
	{
		mTarget = "0";
		mRecoveryAbillity = "0";
		mRemainSec = "0";
		mRegenSec = "0";
	}
}
