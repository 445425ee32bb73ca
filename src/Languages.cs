/// <summary>
/// Text languages; SaveLoadLanguage stores one as its int, Polish by default.
/// </summary>
public enum Languages
{
    English,
    Portuguese,
    Spanish,
    Russian,
    Polish,
    Chinese
};
