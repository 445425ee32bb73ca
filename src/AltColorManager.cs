using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character's skins: each colour group has a name, its colours by slot (slots 0 to 2 colour
/// the model, slot 3 is the colour that the menus show), the in-app id that unlocks it and the
/// objects it attaches to the model.
/// </summary>
[Serializable]
public class AltColorManager
{
    public List<AltColorGroup> colors = new List<AltColorGroup>();

    public Color GetColor(int colorIndex, int slot)
    {
        return colors[colorIndex].slotColors[slot];
    }

    public string GetColorGrpName(int colorIndex)
    {
        return colors[colorIndex].groupName;
    }
}

[Serializable]
public class AltColorGroup
{
    public string groupName;
    public Color[] slotColors = new Color[4];
    public string skinInappID;
    public List<SkinObject> skinObjects = new List<SkinObject>();
}

/// <summary>
/// An object that a skin attaches at the model's mounting point with the same pivotID.
/// </summary>
[Serializable]
public class SkinObject
{
    public string pivotID;
    public GameObject obj;
    public Vector3 objPosition;
    public Vector3 objRotation;
    public Vector3 objScale = Vector3.one;
    public bool keepDefault;
}
