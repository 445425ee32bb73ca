/*
 * Exposes two Inspector-editable arrays of character and skin data for the menu; contains no
 * logic.
 */
using UnityEngine;

public class CharInfoManager : MonoBehaviour {
	
	[Header("Character Information for each character in the Menu")]
	public GutsCharacterInfo[] characterInfos;

	[Header("Character Skins Informations for each character in the Menu")]
	public AltColorManager[] skinsInfos;
}
