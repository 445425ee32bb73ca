using UnityEngine;

/// <summary>
/// Applies a palette from altColorManager to this character, attaching its extra skin objects to
/// pivots and recolouring the procedural materials on skinMeshs.
/// </summary>
public class ChangeSkinHelper : MonoBehaviour
{
    public AltColorManager altColorManager;
    private const string color1Name = "Color1"; // input
    private const string color2Name = "Color2"; // input
    private const string color3Name = "Color3"; // input
    public DynamicBone[] dynamicBone;
    /// <summary>
    /// Only procedural materials that expose this property are touched, and the property is set to
    /// 1.0 on each of them.
    /// </summary>
    public string altPropertyName = "AltColor"; // input

    [Header("Meshs")]
    [SerializeField]
    public Renderer[] skinMeshs = new Renderer[0];

    [Header("Attached Skin Objects")]
    public AttachedSkinObjects[] attachedSkinObjects;
    /// <summary>
    /// Scratch reference reused by both overloads' loops; it holds nothing between calls that later
    /// code reads.
    /// </summary>
    ProceduralMaterial tempProceduralMaterial;

    void Start()
    {
	    // Applies palette 0 as soon as the object starts.
	    SetupAlternativeColor(0);
    }

    /// <summary>
    /// Only raises the alternative-colour flag and rebuilds; it leaves the three colour properties
    /// as they are.
    /// </summary>
    private void SetupAlternativeColor()
    {
        for (int i = 0; i < skinMeshs.Length; i++)
        {
            for (int j = 0; j < skinMeshs[i].materials.Length; j++)
            {
                tempProceduralMaterial = skinMeshs[i].materials[j] as ProceduralMaterial;
                if (tempProceduralMaterial != null && tempProceduralMaterial.HasProceduralProperty(altPropertyName))
                {
                    tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1.0f);
                    tempProceduralMaterial.RebuildTextures();
                    tempProceduralMaterial.ClearCache();
                }
            }
        }
    }

    /// <summary>
    /// Handles skin objects first, then colours; colorIndex picks both the entry in colors and the
    /// first argument of GetColor.
    /// </summary>
    public void SetupAlternativeColor(int colorIndex)
    {
        //SPAWN SKIN OBJECTS HERE
		if(altColorManager.colors[colorIndex].skinObjects.Count > 0)
		{
			// Each listed object is spawned on every pivot with the same pivotID, and an object
			// with no matching pivot is skipped; for example, pivotID 3 against pivots with IDs 1
			// and 3 spawns only at index 1.
			for(int i = 0; i < altColorManager.colors[colorIndex].skinObjects.Count; i++)
			{
				for(int j = 0; j < attachedSkinObjects.Length; j++)
				{
					if(altColorManager.colors[colorIndex].skinObjects[i].pivotID == attachedSkinObjects[j].pivotID)
					{
						attachedSkinObjects[j].SpawnObject
						(
				           			altColorManager.colors[colorIndex].skinObjects[i].obj,
			                    	altColorManager.colors[colorIndex].skinObjects[i].objPosition, 
				           			altColorManager.colors[colorIndex].skinObjects[i].objRotation,
				           			altColorManager.colors[colorIndex].skinObjects[i].objScale,
				           			altColorManager.colors[colorIndex].skinObjects[i].keepDefault
			           		);
					}
				}
			}
		}
		else
		{
			// Only a palette with no skin objects clears every pivot.
			for(int i = 0; i < attachedSkinObjects.Length; i++)
			{
				attachedSkinObjects[i].DestroyObject();
			}
		}
        
        for (int i = 0; i < skinMeshs.Length; i++)
        {
            for (int j = 0; j < skinMeshs[i].materials.Length; j++)
            {
                // Renderer.materials hands back this renderer's own material instances, so
                // recolouring never touches the shared asset used by other characters.
                tempProceduralMaterial = skinMeshs[i].materials[j] as ProceduralMaterial;
                if (tempProceduralMaterial != null && tempProceduralMaterial.HasProceduralProperty(altPropertyName))
                {
                    // Palette slots 0, 1 and 2 feed Color1, Color2 and Color3, each only when the
                    // material has that property.
                    if (tempProceduralMaterial.HasProceduralProperty(color1Name) & altColorManager != null)
                        tempProceduralMaterial.SetProceduralColor(color1Name, altColorManager.GetColor(colorIndex, 0));
                    if (tempProceduralMaterial.HasProceduralProperty(color2Name) & altColorManager != null)
                        tempProceduralMaterial.SetProceduralColor(color2Name, altColorManager.GetColor(colorIndex, 1));
                    if (tempProceduralMaterial.HasProceduralProperty(color3Name) & altColorManager != null)
                        tempProceduralMaterial.SetProceduralColor(color3Name, altColorManager.GetColor(colorIndex, 2));

                    tempProceduralMaterial.SetProceduralFloat(altPropertyName, 1.0f);
                    // The new values show up only after the rebuild; ClearCache then drops the
                    // material's cached data.
                    tempProceduralMaterial.RebuildTextures();
                    tempProceduralMaterial.ClearCache();
                }
            }
        }
    }

}
