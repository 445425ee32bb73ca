// Stand-in for the GameAnalytics SDK: design and progression events are recorded here, in the
// order sent, and logged. Not the SDK itself; nothing is sent anywhere.
using System.Collections.Generic;
using UnityEngine;

namespace GameAnalyticsSDK
{
	public enum GAProgressionStatus
	{
		Undefined,
		Start,
		Complete,
		Fail
	}

	public static class GameAnalytics
	{
		/// <summary>Every event sent, as "design id value" or "progression status name score".</summary>
		public static readonly List<string> sent = new List<string>();

		public static void NewDesignEvent(string eventName, float eventValue)
		{
			Record("design " + eventName + " " + eventValue);
		}

		internal static void Record(string gaEvent)
		{
			sent.Add(gaEvent);
			Debug.Log("GameAnalytics: " + gaEvent);
		}
	}
}

namespace GameAnalyticsSDK.Events
{
	public static class GA_Progression
	{
		public static void NewEvent(GAProgressionStatus progressionStatus, string progression01, int score)
		{
			GameAnalytics.Record("progression " + progressionStatus + " " + progression01 + " " + score);
		}
	}
}
