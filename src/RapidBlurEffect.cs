using UnityEngine;

namespace UnityEngine.UI.Extensions
{
    /// <summary>
    /// Image effect on the background blur camera: the camera's picture is blurred by RapidBlurUtils.
    /// </summary>
    public class RapidBlurEffect : MonoBehaviour
    {
        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            RenderTexture blurred = RapidBlurUtils.Render(source);
            Graphics.Blit(blurred, destination, null);
            if (blurred != source)
            {
                RenderTexture.ReleaseTemporary(blurred);
            }
        }
    }
}
