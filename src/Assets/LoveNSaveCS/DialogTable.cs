// One row of a story file.
public class DialogTable
{
	/// <summary>
	/// Fields that a row's element leaves out keep these starting values: -1 here, 0 for the plain
	/// ints, and empty strings, never null.
	/// </summary>
	public int tag = -1;
	public int end;
	public int type;
	public int animation_type;
	public int name_popup = -1;
	public int pageType;
	public int letter_type;

	public string background = string.Empty;
	public string illust = string.Empty;
	public string sound_effect = string.Empty;
	public string bgm = string.Empty;

	public string character = string.Empty;
	public string face = string.Empty;
	public int character_position = -1;
	/// <summary>
	/// Character_Size's per-scale arrays have three entries, so 0 to 2 pick one, and -1 is no valid
	/// index.
	/// </summary>
	public int character_scale = -1;

	public string name = string.Empty;
	public string message = string.Empty;

	public string select_message_1 = string.Empty;
	public string select_message_2 = string.Empty;
	public int select_point_1;
	public int select_point_2;
}
