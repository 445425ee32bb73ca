// Stand-in for the Wwise sound engine's bank manager: loads and unloads sound banks by name,
// counting how often each is loaded, and logs it. Not Wwise itself; nothing is played.
using System.Collections.Generic;
using UnityEngine;

public static class AkBankManager
{
	static readonly Dictionary<string, int> loaded = new Dictionary<string, int>();

	/// <summary>The banks loaded, with how many loads each holds.</summary>
	public static IDictionary<string, int> LoadedBanks
	{
		get { return loaded; }
	}

	public static void LoadBank(string bankName, bool decodeBank, bool saveDecodedBank)
	{
		int count;
		loaded.TryGetValue(bankName, out count);
		loaded[bankName] = count + 1;
		Debug.Log("Wwise: bank " + bankName + " loaded (" + loaded.Count + " loaded)");
	}

	/// <summary>The bank goes when its last load is unloaded.</summary>
	public static void UnloadBank(string bankName)
	{
		int count;
		if (!loaded.TryGetValue(bankName, out count))
		{
			return;
		}
		if (count > 1)
		{
			loaded[bankName] = count - 1;
		}
		else
		{
			loaded.Remove(bankName);
		}
		Debug.Log("Wwise: bank " + bankName + " unloaded (" + loaded.Count + " loaded)");
	}
}
