using System.Linq;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Point helpers for the polygon scan-fill in Texture2DExtensions and the noisy map edges.
    /// </summary>
    public static class Vector2Utils
    {
        /// <summary>
        /// The point a fraction f of the way from b to a: f = 1 gives a, f = 0 gives b, as the map
        /// code's subdivisions expect.
        /// </summary>
        public static Vector2 Interpolate(Vector2 a, Vector2 b, float f)
        {
            return new Vector2(b.x + (a.x - b.x) * f, b.y + (a.y - b.y) * f);
        }

        public static float MinX(Vector2[] points) { return points.Min(p => p.x); }
        public static float MaxX(Vector2[] points) { return points.Max(p => p.x); }
        public static float MinY(Vector2[] points) { return points.Min(p => p.y); }
        public static float MaxY(Vector2[] points) { return points.Max(p => p.y); }
        public static float[] SelectX(Vector2[] points) { return points.Select(p => p.x).ToArray(); }
        public static float[] SelectY(Vector2[] points) { return points.Select(p => p.y).ToArray(); }
    }
}
