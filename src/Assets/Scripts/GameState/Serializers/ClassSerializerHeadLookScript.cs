/*
 * Declares a preserved private-class serializer that pairs HeadLookScript with its serialized data
 * type.
 */
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers {
	[Preserve]

	public class ClassSerializerHeadLookScript : PrivateClassSerializer<HeadLookScript, SerializedDataHeadLookScript, ClassSerializerHeadLookScript> {
	}
}
