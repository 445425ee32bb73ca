using UnityEngine;

/// <summary>
/// The tutorial of the tutorial stage, at FlowControl's tutorial section: it starts with its scene
/// and tells when it is completed.
/// </summary>
public class TutorialManager : MonoBehaviour
{
    public delegate void TutorialEvent();
    public event TutorialEvent OnStartTutorial;
    public event TutorialEvent OnCompleteTutorial;

    void Start()
    {
        if (OnStartTutorial != null)
        {
            OnStartTutorial();
        }
    }

    public void CompleteTutorial()
    {
        if (OnCompleteTutorial != null)
        {
            OnCompleteTutorial();
        }
    }
}
