using System.Collections.Generic;

public class DataInfo : ClassSingleton<DataInfo>
{
	// The numbers (1 to 3) of the chosen character's unlocked illustrations.
	public List<int> getAlbumIllustList()
	{
		int character = Prefs.GetInt("char_choice", 0);
		List<int> list = new List<int>();

		for(int i = 1; i <= 3; i++)
		{
			if(Prefs.GetBool(string.Format("illust_i_{0}", character * 3 + i), false))
			{
				list.Add(i);
			}
		}
		return list;
	}
}
