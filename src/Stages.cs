/// <summary>
/// Stages, numbered in declared order; StageSelectionMessage sends its selectedStage as a number,
/// so reordering changes what the opponent reads.
/// </summary>
public enum Stages
{
    LastResort,
    Goryland,
    VIPGig,
    CrimsonStreet,
    WinterHouse,
    TroningStage,
    TutorialStage,
    Random
};
