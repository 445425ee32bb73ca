/// <summary>
/// A character picked (choosing) or the pick cancelled, sent to the online opponent.
/// </summary>
[System.Serializable]
public class CharChooseMessage
{
	public bool choosing;
	public int player;
}
