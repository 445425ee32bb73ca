/*
 * Cutscene kinds with implicit values: Intro 0, Outro1 1 and Outro2 2.
 */
using UnityEngine;

public enum CutsceneType
{
    Intro,
    Outro1,
    Outro2
};
