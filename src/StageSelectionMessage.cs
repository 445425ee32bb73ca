/// <summary>
/// A player's stage pick sent to the online opponent: the stage's place on the screen (Random is
/// one of them), the stage that the fight then loads, the hazard preset and intervention.
/// </summary>
[System.Serializable]
public class StageSelectionMessage
{
	public int player;
	public int stage;
	public Stages selectedStage;
	public int presset;
	public bool intervention;
}
