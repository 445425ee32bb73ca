/*
 * Same pattern for Hit: a preserved serializer bound to SerializedDataHit and to itself.
 */
using UnityEngine.Scripting;

namespace Assets.Scripts.GameState.Serializers {
        [Preserve]
	public class ClassSerializerHit : PrivateClassSerializer<Hit, SerializedDataHit, ClassSerializerHit> {
	}
}
