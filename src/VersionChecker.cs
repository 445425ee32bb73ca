/*
 * At startup, writes "Ver. " plus FlowControl's game version into the label, if one is assigned.
 */
using UnityEngine;

public class VersionChecker : MonoBehaviour
{

    public UILabel versionLabel;
    // Use this for initialization
    void Start()
    {
        if (versionLabel)
        {
            versionLabel.text = "Ver. " + FlowControl.instance.gameVersion;
        }
    }

}
