/// <summary>
/// Menu screen states; MatchmakingPlayer treats Versus as character select and Stage as stage
/// select.
/// </summary>
public enum MenuStates
{
    Intro,
    Single,
    Versus,
    StoryMode,
    Online,
    Options,
    HowToPlay,
    Warmup,
    SpinOff,
    SpinOffVersus,
    Stage,
    ReturnMenu,
    ReturnSingle,
    ReturnVersus,
    ReturnStage
};
