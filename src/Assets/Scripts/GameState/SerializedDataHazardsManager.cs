/*
 * Holds one snapshot's copy of HazardsManager's state. The host's state command prints
 * stageHazards, the length of hazardIndicatorList and _actualPauseState.
 */
using UnityEngine;

namespace Assets.Scripts.GameState {
	/// <summary>
	/// HazardsManager's state as WriteClassSerializedData writes it; an object that a field refers
	/// to is its stable reference (see ClassSerializer).
	/// </summary>
	public class SerializedDataHazardsManager {
		public bool hazardIndicatorsActive;
		public Vector3 currentNearestHazardPos;
		public float camLimitX_Offset;
		public float camLimitY_Offset;
		public float indicatorMinDistance;
		public float indicatorMaxDistance;
		public float arrowMinDistance;
		public float maxRadiusFromCenter;
		public bool _actualPauseState;
		public bool sawSB;
		public bool didloSB;
		public bool saw2SB;
		public bool vikingSB;
		public bool rollerCoasterSB;
		public bool hatSB;
		public bool laserSB;
		public bool sidefireSB;
		public bool sawCarSB;
		public bool sideCarSB;
		public bool shockBallSB;
		public bool sharkSB;
		public bool useGUILayout;
		public bool enabled;
		public bool isActiveAndEnabled;
		public string name;
		/// <summary>
		/// Object fields hold what ClassSerializer.Serialize returns: null for a missing or
		/// destroyed object, a registered serializer's data, or else the collector's reference
		/// string, such as a scene path.
		/// </summary>
		public object easyHazards;
		public object mediumHazards;
		public object hardHazards;
		public object player1;
		public object player2;
		public object currentNearestHazard;
		public object hazardIndicatorPrefab;
		public object hazardIndicatorUIParent;
		public object transform;
		public object gameObject;
		/// <summary>
		/// Arrays from SerializeArray are null when the source is null and otherwise hold one
		/// serialized entry per item.
		/// </summary>
		public object[] stageHazards;
		public object[] hazardIndicatorList;
	}
}
