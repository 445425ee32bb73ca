/*
 * Mirrors this component's enabled state onto objectToEnable; with justDisable set, it only ever
 * deactivates the target.
 */
using UnityEngine;

public class TurnOnEnable : MonoBehaviour 
{
	public GameObject objectToEnable;
	public bool justDisable = false;
	
	void OnEnable()
	{
		if (objectToEnable != null && !justDisable)
		{
			objectToEnable.SetActive(true);
		}
	}
	
	void OnDisable()
	{
		if (objectToEnable != null)
		{
			objectToEnable.SetActive(false);
		}
	}
}
