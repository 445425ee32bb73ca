// Stand-in for the DynamicBone add-on (bones that swing with the model's motion). Not the add-on
// itself: a component with nothing to simulate, as nothing is drawn.
using UnityEngine;

public class DynamicBone : MonoBehaviour
{
}
