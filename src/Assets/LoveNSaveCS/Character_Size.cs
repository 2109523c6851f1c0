// Where and how large the characters stand in a story.
public static class Character_Size
{
	// x of the left, middle and right places.
	public static float[] CHARACTER_POSITION = { -260f, 0f, 260f };

	// By character_scale: size, y and the time the change takes.
	public static float[] CHARACTER_SIZE = { 0.9f, 1.1f, 1.3f };
	public static float[] CHARACTER_POSITION_Y = { -60f, -160f, -280f };
	public static float[] SCALE_ANI_DURATION = { 0.5f, 0.4f, 0.4f };

	// The face's offset on each character's body (faces are c_<character>_<n>).
	public static float[,] FACE_POSITION = new float[8, 2]
	{
		{ 4f, 318f },
		{ -6f, 330f },
		{ 2f, 306f },
		{ 10f, 322f },
		{ -4f, 314f },
		{ 0f, 326f },
		{ 8f, 300f },
		{ -2f, 334f },
	};
}
