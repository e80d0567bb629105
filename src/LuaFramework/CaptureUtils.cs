/*
 * Renders the given cameras one after another into a single off-screen target of the requested
 * size. One method returns that RenderTexture to the caller; the other copies its pixels into a
 * Texture2D and destroys the render target.
 */
using UnityEngine;

namespace LuaFramework
{
	public class CaptureUtils
	{
		public static RenderTexture CaptureCameraRT(int texW, int texH, RenderTextureFormat texFormat, Camera[] cameras)
		{
			if (cameras == null || cameras.Length == 0)
			{
				return null;
			}
			RenderTexture renderTexture = new RenderTexture(texW, texH, -1, texFormat);
			foreach (Camera camera in cameras)
			{
				// Each camera's target is reset right after it renders; the caller owns the
				// returned texture.
				camera.targetTexture = renderTexture;
				camera.Render();
				camera.targetTexture = null;
			}
			return renderTexture;
		}

		public static Texture2D CaptureCamera(int texW, int texH, TextureFormat texFormat, Camera[] cameras)
		{
			if (cameras == null || cameras.Length == 0)
			{
				return null;
			}
			RenderTexture renderTexture = new RenderTexture(texW, texH, -1);
			Camera[] array = cameras;
			for (int i = 0; i < array.Length; i++)
			{
				array[i].targetTexture = renderTexture;
				array[i].Render();
			}
			// ReadPixels copies from the active render texture, so it must be set before the read
			// and cleared afterwards.
			RenderTexture.active = renderTexture;
			Texture2D texture2D = new Texture2D(texW, texH, texFormat, false);
			texture2D.ReadPixels(new Rect(0f, 0f, (float)texW, (float)texH), 0, 0);
			texture2D.Apply();
			array = cameras;
			for (int j = 0; j < array.Length; j++)
			{
				array[j].targetTexture = null;
			}
			RenderTexture.active = null;
			Object.Destroy(renderTexture);
			return texture2D;
		}
	}
}
