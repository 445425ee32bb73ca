/// <summary>
/// Which part of stage select takes input; PresetOptions only tags preset changes in events.
/// </summary>
public enum StageNavigationType
{
    Stage,
    PresetOptions,
    CustomCategories,
    CustomOptions
};
