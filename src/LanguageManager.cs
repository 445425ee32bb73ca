using Google2u;

/// <summary>
/// Looks up the UI texts by key in the text table.
/// </summary>
public class LanguageManager
{
    public poPORow UIGetRow(string _key)
    {
        return poPO.Instance.GetRow(_key);
    }
}
