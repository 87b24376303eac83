/*
 * Copies each rendered camera image to the output unchanged via Graphics.Blit.
 */
using UnityEngine;

public class cullingHeadIcon : MonoBehaviour {

	public  void OnRenderImage(RenderTexture src, RenderTexture dest)
	{
		Graphics.Blit(src, dest);
	}
}
