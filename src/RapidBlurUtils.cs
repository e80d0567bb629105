/*
 * Blurs a render texture. Pass 0 copies it at a quarter of its width and height, then passes 1 and
 * 2 run three times with a growing offset, swapping temporaries taken from
 * RenderTexture.GetTemporary. The shader and material are kept in static fields across calls. The
 * result is the source itself when image effects are unsupported, otherwise a temporary the caller
 * must release with ReleaseTemporary.
 */
using UnityEngine;

public class RapidBlurUtils
{
    // 灰度降采样 快速模糊 模糊度
    const string ShaderName = "UI/RapidBlur";
    static Shader shader;
    static Material material;
    const int DownSampleNum = 2;
    const float BlurSpreadSize = 3.0f;
    const int BlurIterations = 3;
    public static RenderTexture Render(RenderTexture sourceTexture)
    {
        if (!SystemInfo.supportsImageEffects)
        {
            return sourceTexture;
        }
        if (shader == null)
        {
            shader = Shader.Find(ShaderName);
        }
        if (material == null)
        {
            material = new Material(shader);
            material.hideFlags = HideFlags.HideAndDontSave;
        }
        // widthMod is 1 / (1 << 2) = 0.25, so the starting offset is 3 * 0.25 = 0.75.
        float widthMod = 1.0f / (1.0f * (1 << DownSampleNum));
        material.SetFloat("_DownSampleValue", BlurSpreadSize * widthMod);
        sourceTexture.filterMode = FilterMode.Bilinear;
        int rtW = sourceTexture.width >> 2;
        int rtH = sourceTexture.height >> 2;
        // render the image using the precritical pass
        RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, sourceTexture.format);
        rt.filterMode = FilterMode.Bilinear;
        Graphics.Blit(sourceTexture, rt, material, 0);
        for (int i = 0; i < BlurIterations; i++)
        {
            float iterationOffs = (i * 1.0f);
            // Across the three iterations the offsets are 0.75, 1.75 and 2.75.
            material.SetFloat("_DownSampleValue", BlurSpreadSize * widthMod + iterationOffs);
            // first pass 
            RenderTexture rt2 = RenderTexture.GetTemporary(rtW, rtH, 0, sourceTexture.format);
            Graphics.Blit(rt, rt2, material, 1);
            // Releasing the previous texture right after each blit leaves only one temporary alive
            // between passes.
            RenderTexture.ReleaseTemporary(rt);
            rt = rt2;
            // second time
            rt2 = RenderTexture.GetTemporary(rtW, rtH, 0, sourceTexture.format);
            Graphics.Blit(rt, rt2, material, 2);
            RenderTexture.ReleaseTemporary(rt);
            rt = rt2;
        }
        return rt;
    }
}
