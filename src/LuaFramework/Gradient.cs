/*
 * Recolours a UI mesh as it is built: one pass over the vertices finds the lowest and highest y,
 * and a second sets each vertex's colour by where its y lies between them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LuaFramework
{
    /// <summary>
    /// Colours the Graphic's vertices from bottomColor at the mesh's lowest y to topColor at its
    /// highest.
    /// </summary>
    public class Gradient : BaseMeshEffect
    {
        public Color32 topColor = new Color32(255, 255, 255, 255);
        public Color32 bottomColor = new Color32(255, 255, 255, 255);

        public override void ModifyMesh(VertexHelper vh)
        {
            int count = vh.currentVertCount;
            if (count == 0)
            {
                return;
            }
            UIVertex vertex = new UIVertex();
            float bottom = float.MaxValue, top = float.MinValue;
            for (int i = 0; i < count; i++)
            {
                vh.PopulateUIVertex(ref vertex, i);
                bottom = Mathf.Min(bottom, vertex.position.y);
                top = Mathf.Max(top, vertex.position.y);
            }
            float height = top - bottom;
            for (int i = 0; i < count; i++)
            {
                vh.PopulateUIVertex(ref vertex, i);
                // The fraction runs from 0 at the lowest y to 1 at the highest. With bottom -10
                // and top 30, a vertex at y 10 gets 0.5, halfway. A flat mesh gets topColor
                // throughout.
                vertex.color = Color32.Lerp(bottomColor, topColor, height > 0 ? (vertex.position.y - bottom) / height : 1);
                vh.SetUIVertex(vertex, i);
            }
        }
    }
}
