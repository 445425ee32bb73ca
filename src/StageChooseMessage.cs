/// <summary>
/// The draw between the two stage picks, sent by the room's creator: whether player 1's pick won.
/// </summary>
[System.Serializable]
public class StageChooseMessage
{
	public bool isP1Choosed;
}
