/*
 * Keeps buff-used flags and hunted-monster tallies in player preferences through
 * ResourceManager.getPrefs and setPrefs, which store each value as an encrypted string. The flag
 * setters only ever write 1, and the getters report true only when the stored value converts to
 * exactly 1, so a key that was never written reads as 0 and false. The counter methods read the
 * stored number, add to it and write the sum back.
 */
using UnityEngine;
using System;

public class PlayerPrefsManager : ClassSingleton<PlayerPrefsManager>
{
	//ë¸ë£¨ë² ì¬ì© ì¬ë¶
	public void setBlueBuffUse()
	{
		ClassSingleton<ResourceManager>.Instance.setPrefs(ResourceManager.blueBuffUseKey, 1);
	}

	public bool getBlueBuffUse()
	{
		// getPrefs returns a boxed 0 for an unset key, or otherwise the decrypted text, which
		// Convert.ToInt32 turns into a number; text that is not a number throws.
		int blueBuffUse = Convert.ToInt32( ClassSingleton<ResourceManager>.Instance.getPrefs(ResourceManager.blueBuffUseKey) );
		if( blueBuffUse == 1 )
		{
			return true;
		}
		return false;
	}

	//ë ëë² ì¬ì© ì¬ë¶
	public void setRedBuffUse()
	{
		ClassSingleton<ResourceManager>.Instance.setPrefs(ResourceManager.redBuffUseKey, 1);
	}
	
	public bool getRedBuffUse()
	{
		int redBuffUse = Convert.ToInt32( ClassSingleton<ResourceManager>.Instance.getPrefs(ResourceManager.redBuffUseKey) );
		if( redBuffUse == 1 )
		{
			return true;
		}
		return false;
	}

	//ëëë²ì¬ì©ì¬ë¶
	public void setDragonBuffUse()
	{
		ClassSingleton<ResourceManager>.Instance.setPrefs(ResourceManager.dragonBuffUseKey, 1);
	}
	
	public bool getDragonBuffUse()
	{
		int dragonBuffUse = Convert.ToInt32( ClassSingleton<ResourceManager>.Instance.getPrefs(ResourceManager.dragonBuffUseKey) );
		if( dragonBuffUse == 1 )
		{
			return true;
		}
		return false;
	}

	//í¬ì¬ ë²í¼
	public void setKingBuffUse()
	{
		ClassSingleton<ResourceManager>.Instance.setPrefs(ResourceManager.kingBuffUseKey, 1);
	}
	
	public bool getKingBuffUse()
	{
		int kingBuffUse = Convert.ToInt32( ClassSingleton<ResourceManager>.Instance.getPrefs(ResourceManager.kingBuffUseKey) );
		if( kingBuffUse == 1 )
		{
			return true;
		}
		return false;
	}

	//ì¼ë° ëª¬ì¤í° íì¤í¸ ì¹´ì´í¸
	public void normalMonsterCount( int count )
	{ 
		// This is a read-add-write: with 5 stored and a count of 3, it writes back 8. A negative
		// count lowers the tally, and the int sum wraps past int.MaxValue because no checked block
		// is used.
		int monsterCount = Convert.ToInt32( ClassSingleton<ResourceManager>.Instance.getPrefs(ResourceManager.huntNormalMonsterKey) );
		monsterCount = monsterCount + count;
		ClassSingleton<ResourceManager>.Instance.setPrefs(ResourceManager.huntNormalMonsterKey, monsterCount);
	}

	public void bossMonsterCount( int count )
	{ 
		int monsterCount = Convert.ToInt32( ClassSingleton<ResourceManager>.Instance.getPrefs(ResourceManager.huntBossMonsterKey) );
		monsterCount = monsterCount + count;
		ClassSingleton<ResourceManager>.Instance.setPrefs(ResourceManager.huntBossMonsterKey, monsterCount);
	}
}
