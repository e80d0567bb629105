using UnityEngine;

namespace Utils
{
    /// <summary>
    /// A width by height pixel buffer that Map draws its preview lines into.
    /// </summary>
    public class UnsafeBitmap
    {
        private readonly Color[] pixels;

        public UnsafeBitmap(int width, int height)
        {
            Width = width;
            Height = height;
            pixels = new Color[width * height];
        }

        public int Width { get; }
        public int Height { get; }

        /// <summary>
        /// x and y must lie inside the bitmap; Map checks them before the call.
        /// </summary>
        public void SetPixel(int x, int y, Color c)
        {
            pixels[y * Width + x] = c;
        }
    }
}
