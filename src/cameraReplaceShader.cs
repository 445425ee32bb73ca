/*
 * At start, the attached camera renders every object with the assigned shader.
 */
using UnityEngine;

public class cameraReplaceShader : MonoBehaviour
{
	[SerializeField]
	private Shader shader;
    void Start()
    {
		transform.GetComponent<Camera>().SetReplacementShader(this.shader, null);
    }
}
