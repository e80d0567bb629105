using System;
using UnityEngine;

namespace Utils
{
    public static class MathUtils
    {
        /// <summary>
        /// Steps along the segment one pixel at a time (Bresenham) and hands each pixel, both ends
        /// included, to plot together with texture.
        /// </summary>
        public static void DrawLine(Vector2 from, Vector2 to, Color color, Action<Texture2D, int, int, Color> plot, Texture2D texture = null)
        {
            int x = Mathf.RoundToInt(from.x), y = Mathf.RoundToInt(from.y);
            int x1 = Mathf.RoundToInt(to.x), y1 = Mathf.RoundToInt(to.y);
            int dx = Math.Abs(x1 - x), dy = -Math.Abs(y1 - y);
            int sx = x < x1 ? 1 : -1, sy = y < y1 ? 1 : -1;
            int err = dx + dy;
            while (true)
            {
                plot(texture, x, y, color);
                if (x == x1 && y == y1)
                {
                    break;
                }
                int e2 = 2 * err;
                if (e2 >= dy)
                {
                    err += dy;
                    x += sx;
                }
                if (e2 <= dx)
                {
                    err += dx;
                    y += sy;
                }
            }
        }
    }
}
