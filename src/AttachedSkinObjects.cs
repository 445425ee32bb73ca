using UnityEngine;

/// <summary>
/// A mounting point on a character's model: a skin's objects are spawned here as its children,
/// and the point's own default object is hidden unless the skin keeps it.
/// </summary>
public class AttachedSkinObjects : MonoBehaviour
{
    public string pivotID;
    public GameObject defaultObject;

    public void SpawnObject(GameObject obj, Vector3 position, Vector3 rotation, Vector3 scale, bool keepDefault)
    {
        GameObject spawned = Instantiate(obj, transform);
        spawned.transform.localPosition = position;
        spawned.transform.localEulerAngles = rotation;
        spawned.transform.localScale = scale;
        spawned.SetActive(true);
        if (defaultObject != null)
        {
            defaultObject.SetActive(keepDefault);
        }
    }

    /// <summary>Removes the spawned objects and shows the default one again.</summary>
    public void DestroyObject()
    {
        foreach (Transform child in transform)
        {
            if (child.gameObject != defaultObject)
            {
                Destroy(child.gameObject);
            }
        }
        if (defaultObject != null)
        {
            defaultObject.SetActive(true);
        }
    }
}
