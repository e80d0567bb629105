/*
 * Checks the Texture2D drawing extensions on blank RGBA32 textures, where an untouched pixel is
 * expected to read alpha 0. It also checks Lua's call into CaptureUtils.CaptureCameraRT. Each case
 * paints, then reads single pixels to pin down which edges and ends are included.
 */
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

public class TextureTests
{
    static Texture2D Blank() => new Texture2D(10, 10, TextureFormat.RGBA32, false);

    [Fact]
    public void FillPolygonPaintsTheInsideOnly()
    {
        Texture2D tex = Blank();
        // For the square from 2 to 6, the top row y 6 is filled, since (5,6) is red. Column x 6 is
        // not filled, so the shape is closed on top and open on the right.
        tex.FillPolygon(new[] { new Vector2(2, 2), new Vector2(6, 2), new Vector2(6, 6), new Vector2(2, 6) }, Color.red);
        Assert.Equal(1f, tex.GetPixel(3, 3).r);
        Assert.Equal(1f, tex.GetPixel(5, 6).r);
        Assert.Equal(0f, tex.GetPixel(6, 4).a);   // the right edge is open
        Assert.Equal(0f, tex.GetPixel(1, 4).a);
        Assert.Equal(0f, tex.GetPixel(4, 7).a);
    }

    [Fact]
    public void DashedLineDrawsEveryOtherRun()
    {
        Texture2D tex = Blank();
        // With dash length 2 from x 0, pixels 0–1 are on, 2–3 off, 4–5 on and 6–7 off, while x 9
        // at the line's end stays empty.
        tex.DrawLine(0, 1, 9, 1, 0f, 1f, 0f, 1f, 1, 2f);
        Assert.Equal(new[] { 1f, 1f, 0f, 0f, 1f, 1f, 0f, 0f, 0f }, new[] { 0, 1, 2, 3, 4, 5, 6, 7, 9 }.Select(x => tex.GetPixel(x, 1).g));
    }

    [Fact]
    public void ThickLineCoversBothSides()
    {
        Texture2D tex = Blank();
        // Width 4 on the line y 5 fills rows 4 to 7, one row below and two above, and leaves row 8
        // clear.
        tex.DrawLine(1, 5, 8, 5, Color.green, 4, 0f);
        Assert.All(new[] { 4, 5, 6, 7 }, y => Assert.Equal(1f, tex.GetPixel(4, y).g));
        Assert.Equal(0f, tex.GetPixel(4, 8).a);
    }

    [Fact]
    public void SetPixelKeepsTheChannelsGivenAsNegative()
    {
        Texture2D tex = Blank();
        tex.SetPixel(2, 2, new Color(0.2f, 0.4f, 0.6f, 1f));
        // A negative channel keeps the pixel's own value: red becomes 1 and alpha 0, while green
        // 0.4 and blue 0.6 stay. Values are rounded to two places because the texture stores 8-bit
        // channels.
        tex.SetPixel(2, 2, 1f, -1f, -1f, 0f);
        Color c = tex.GetPixel(2, 2);
        Assert.Equal(new[] { 1f, 0.4f, 0.6f, 0f }, new[] { c.r, c.g, c.b, c.a }.Select(v => Mathf.Round(v * 100) / 100));
    }

    [Fact]
    public void FillRectTilesASampleTexture()
    {
        Texture2D sample = new Texture2D(2, 2, TextureFormat.RGBA32, false);
        sample.SetPixel(0, 0, Color.red);
        Texture2D tex = Blank();
        // The 2-by-2 sample repeats from (1,1) over x 1 to 5 and y 1 to 3. Its red pixel lands at
        // each tile's corner, so (5,3) is red where the third tile in the row is cut to one
        // column. (2,1) takes a non-red sample pixel.
        tex.FillRect(1, 1, 5, 3, sample);
        Assert.Equal(1f, tex.GetPixel(1, 1).r);
        Assert.Equal(1f, tex.GetPixel(5, 3).r);  // the third tile, cut to one column
        Assert.Equal(0f, tex.GetPixel(2, 1).r);
        Assert.Equal(0f, tex.GetPixel(6, 1).a);
    }

    [Fact]
    public void ABorderedRectIsItsSizeAndAStarStandsUp()
    {
        Texture2D tex = new Texture2D(12, 12, TextureFormat.RGBA32, false);
        tex.FillRectWithBorder(1, 1, 10, 10, Color.red, 1, Color.green);
        // The 10-by-10 rect from (1,1) colours exactly 100 pixels. The 1-pixel green border at x
        // 10 is inside them, and red fills x 9.
        Assert.Equal(100, tex.GetPixels().Count(c => c.a > 0));
        Assert.Equal(new[] { 1f, 1f, 0f }, new[] { tex.GetPixel(10, 5).g, tex.GetPixel(9, 5).r, tex.GetPixel(9, 5).g });

        Texture2D star = new Texture2D(100, 100, TextureFormat.RGBA32, false);
        // The star centred at (50,50) has a point reaching up to y 95 and none straight below at y
        // 5.
        star.FillStar(50, 50, 100, 100, Color.red);
        Assert.Equal(new[] { 1f, 0f }, new[] { star.GetPixel(50, 95).r, star.GetPixel(50, 5).r });
    }

    const string CaptureScript = @"
        function capture(format, cameras) return LuaFramework.CaptureUtils.CaptureCameraRT(64, 32, format, cameras) end";

    [Fact]
    public void CaptureCameraRTRendersIntoATextureOfTheSizeAndFormat()
    {
        using TestScene scene = new TestScene();
        Camera camera = GameObject.Find("ViewCamera").GetComponent<Camera>();
        RenderTexture rt = (RenderTexture)scene.StartLua(CaptureScript).CallFunction("capture", RenderTextureFormat.ARGB32, new[] { camera })[0];
        // The render texture has the requested size and format, and the camera's targetTexture is
        // null again afterwards.
        Assert.Equal(new object[] { 64, 32, RenderTextureFormat.ARGB32, null }, new object[] { rt.width, rt.height, rt.format, camera.targetTexture });
    }
}
