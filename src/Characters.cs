/// <summary>
/// Character identifiers with implicit values: None is 0 and Random is 10.
/// </summary>
public enum Characters
{
    None,
    Jack,
    Maromba,
    Svet,
    Miranda,
    Risa,
    Samuel,
    Shao,
    Ana,
    DBJudge,
    Random
}
