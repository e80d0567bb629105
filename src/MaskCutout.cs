/*
 * Clips particle effects to the rectangle of an enclosing UI Mask. In Start it gathers renderers
 * on this object and its children, including inactive ones, and reads the world-space corners of
 * the nearest parent Mask. Renderers using the two listed particle shaders get a new material
 * built from a matching cutout shader, which copies tint, texture and soft-particle fade and
 * receives the mask's bounds. Other shaders are left unchanged, and the bounds are read only once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MaskCutout : MonoBehaviour
{
    private void Start()
    {
        List<Renderer> renderers = new List<Renderer>(GetComponentsInChildren<Renderer>(true));
        Renderer renderer = GetComponent<Renderer>();
        if (renderer != null) renderers.Add(renderer);
        if (renderers.Count == 0) return;
        Mask mask = GetComponentInParent<Mask>();
        if (mask == null) return;
        Vector3[] corners = new Vector3[4];
        RectTransform rectTransform = mask.GetComponent<RectTransform>();
        if (rectTransform == null) return;
        // Unity fills corners as bottom-left, top-left, top-right, bottom-right, so indices 0 and
        // 2 give the minimum and maximum.
        rectTransform.GetWorldCorners(corners);
        float minX = corners[0].x;
        float minY = corners[0].y;
        float maxX = corners[2].x;
        float maxY = corners[2].y;
        for (int i = 0; i < renderers.Count; i++)
        {
            // Reading .material makes a per-renderer instance, so shared materials of other
            // objects are not affected.
            Material material = renderers[i].material;
            if (material == null) continue;
            if (material.shader == null) continue;
            switch (material.shader.name)
            {
                case "Particles/Additive":
                    {
                        Shader shader = Shader.Find("UI/MaskCutout/ParticlesAdditive");
                        if (shader == null)
                        {
                            Debug.LogError("未找到Shader,name=UI/MaskCutout/ParticlesAdditive");
                            // Without the cutout shader this renderer keeps its original material,
                            // unclipped.
                            continue;
                        }
                        Material newMaterial = new Material(shader);
                        newMaterial.SetColor("_TintColor", material.GetColor("_TintColor"));
                        newMaterial.SetTexture("_MainTex", material.GetTexture("_MainTex"));
                        newMaterial.SetFloat("_InvFade", material.GetFloat("_InvFade"));
                        newMaterial.SetFloat("_MinX", minX);
                        newMaterial.SetFloat("_MinY", minY);
                        newMaterial.SetFloat("_MaxX", maxX);
                        newMaterial.SetFloat("_MaxY", maxY);
                        renderers[i].material = newMaterial;
                        break;
                    }
                case "Particles/Alpha Blended":
                    {
                        Shader shader = Shader.Find("UI/MaskCutout/ParticlesAlphaBlended");
                        if (shader == null)
                        {
                            Debug.LogError("未找到Shader,name=UI/MaskCutout/ParticlesAlphaBlended");
                            continue;
                        }
                        Material newMaterial = new Material(shader);
                        newMaterial.SetColor("_TintColor", material.GetColor("_TintColor"));
                        newMaterial.SetTexture("_MainTex", material.GetTexture("_MainTex"));
                        newMaterial.SetFloat("_InvFade", material.GetFloat("_InvFade"));
                        newMaterial.SetFloat("_MinX", minX);
                        newMaterial.SetFloat("_MinY", minY);
                        newMaterial.SetFloat("_MaxX", maxX);
                        newMaterial.SetFloat("_MaxY", maxY);
                        renderers[i].material = newMaterial;
                        break;
                    }
            }
        }
    }
}
