/// <summary>
/// Character select navigation sent to the online opponent: who moved, the pad's directions, the
/// tile reached and the skin chosen.
/// </summary>
[System.Serializable]
public class CharSelectionMessage
{
	public int player;
	public int index;
	public int leftAction;
	public int rightAction;
	public int upAction;
	public int downAction;
	public int navigationValue;
	public int colorIndex;
}
