using System.Collections.Generic;
using UnityEngine;

namespace Rome.Map.View
{
    /// <summary>
    /// Builds a ribbon mesh of a given width along a polyline, rounded by Catmull-Rom steps
    /// between the points. u runs along the ribbon (uvTiling repeats end to end), v across it.
    /// </summary>
    public class CurveMesh2DBuilder
    {
        /// <summary>True puts a point (x, y) at (x, 0, y), false at (x, y, 0).</summary>
        public bool xz;
        /// <summary>Steps per segment; 1 or less keeps the points as they are.</summary>
        public int smooth = 1;
        public float width = 1f;
        public float uvTiling = 1f;

        /// <summary>
        /// Fewer than two distinct points give an empty mesh.
        /// </summary>
        public Mesh BuildMesh(List<Vector2> points)
        {
            Mesh mesh = new Mesh();
            List<Vector2> curve = Smooth(points);
            if (curve.Count < 2)
            {
                return mesh;
            }

            float total = 0;
            for (int i = 1; i < curve.Count; i++)
            {
                total += Vector2.Distance(curve[i - 1], curve[i]);
            }

            Vector3[] vertices = new Vector3[curve.Count * 2];
            Vector2[] uvs = new Vector2[curve.Count * 2];
            int[] triangles = new int[(curve.Count - 1) * 6];
            float along = 0;
            for (int i = 0; i < curve.Count; i++)
            {
                if (i > 0)
                {
                    along += Vector2.Distance(curve[i - 1], curve[i]);
                }
                // The side direction is square to the line through the neighbours.
                Vector2 dir = curve[System.Math.Min(i + 1, curve.Count - 1)] - curve[System.Math.Max(i - 1, 0)];
                float scale = width * 0.5f / Vector2.Distance(dir, Vector2.zero);
                float sx = -dir.y * scale, sy = dir.x * scale;
                vertices[i * 2] = ToVector3(curve[i].x + sx, curve[i].y + sy);
                vertices[i * 2 + 1] = ToVector3(curve[i].x - sx, curve[i].y - sy);
                float u = along / total * uvTiling;
                uvs[i * 2] = new Vector2(u, 0);
                uvs[i * 2 + 1] = new Vector2(u, 1);
            }
            for (int i = 0; i < curve.Count - 1; i++)
            {
                // Wound so that the faces point up (+y) on the XZ plane.
                int a = i * 2;
                triangles[i * 6] = a;
                triangles[i * 6 + 1] = a + 2;
                triangles[i * 6 + 2] = a + 1;
                triangles[i * 6 + 3] = a + 1;
                triangles[i * 6 + 4] = a + 2;
                triangles[i * 6 + 5] = a + 3;
            }

            mesh.vertices = vertices;
            mesh.uv = uvs;
            mesh.triangles = triangles;
            return mesh;
        }

        Vector3 ToVector3(float x, float y)
        {
            return xz ? new Vector3(x, 0, y) : new Vector3(x, y, 0);
        }

        /// <summary>
        /// The points with repeats dropped, and smooth - 1 Catmull-Rom points added inside each
        /// segment; the curve still passes through every point.
        /// </summary>
        List<Vector2> Smooth(List<Vector2> points)
        {
            List<Vector2> p = new List<Vector2>();
            foreach (Vector2 v in points)
            {
                if (p.Count == 0 || p[p.Count - 1] != v)
                {
                    p.Add(v);
                }
            }
            if (smooth <= 1 || p.Count < 2)
            {
                return p;
            }

            List<Vector2> curve = new List<Vector2>();
            for (int i = 0; i < p.Count - 1; i++)
            {
                Vector2 p0 = p[System.Math.Max(i - 1, 0)], p1 = p[i], p2 = p[i + 1], p3 = p[System.Math.Min(i + 2, p.Count - 1)];
                for (int s = 0; s < smooth; s++)
                {
                    float t = (float)s / smooth;
                    curve.Add(new Vector2(CatmullRom(p0.x, p1.x, p2.x, p3.x, t), CatmullRom(p0.y, p1.y, p2.y, p3.y, t)));
                }
            }
            curve.Add(p[p.Count - 1]);
            return curve;
        }

        static float CatmullRom(float p0, float p1, float p2, float p3, float t)
        {
            return 0.5f * (2 * p1 + (p2 - p0) * t + (2 * p0 - 5 * p1 + 4 * p2 - p3) * t * t
                + (3 * p1 - p0 - 3 * p2 + p3) * t * t * t);
        }
    }
}
