// Stand-in for ImageEffectBase of Unity's Standard Assets: the effect's shader and the material made from it once.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material made;

	protected Material material
	{
		get
		{
			if (made == null) made = new Material(shader);
			return made;
		}
	}
}
