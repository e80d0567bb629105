/*
 * Extension methods that rasterize shapes straight into a Texture2D's pixels. They cover one-pixel
 * lines by Bresenham stepping, thick lines turned into four-corner polygons, circles by the
 * midpoint method, rectangles, tiled texture fills, and polygons by a scanline even-odd fill.
 * Thick lines, the triangle and the star all end in a FillPolygon overload, and the float-channel
 * paths send every write through the channel-keeping SetPixel overload. Where brokenLen is
 * positive, only alternating bands of that many pixels are drawn, which gives dashed lines or
 * striped fills. Nothing here calls Apply, so changes stay staged in the texture until the caller
 * applies them.
 */
using UnityEngine;

namespace LuaFramework
{
public static class Texture2DExtensions
{
 
    /// <summary>
    /// Changes only the channels given as zero or more; a negative r, g, b or a keeps that channel
    /// of the current pixel. So (x, y, -1, -1, -1, 0.5) changes just the alpha. Each call is a
    /// GetPixel followed by a SetPixel.
    /// </summary>
    public static void SetPixel(this Texture2D tex, int x0, int y0, float r, float g, float b, float a)
    {
        Color c = tex.GetPixel(x0, y0);
        if (r >= 0)
        {
            c.r = r;
        }
        if (g >= 0)
        {
            c.g = g;
        }
        if (b >= 0)
        {
            c.b = b;
        }
        if (a >= 0)
        {
            c.a = a;
        }
        tex.SetPixel(x0, y0, c);
    }

    /// <summary>
    /// Draws a line lineWidth pixels thick, with optional dashes, in the float-channel form. Width
    /// 1 goes straight to the Bresenham stepper. Any other width becomes a quadrilateral whose long
    /// sides run parallel to the segment, half the width away on each side, and the float
    /// FillPolygon fills it.
    /// </summary>
    public static void DrawLine(this Texture2D tex, int x0, int y0, int x1,  int y1, float r, float g, float b, float a, int lineWidth, float brokenLen)
    {
        if (lineWidth == 1)
        {
            DrawLineBresenham(tex, x0, y0,  x1, y1, r, g, b, a, brokenLen);
            return;
        }

        // The half-width comes from an integer shift before the float conversion, so lineWidth 4
        // and lineWidth 5 both give 2.
        float lineWidth_2 = lineWidth >> 1;
        float newX, newY; //当lineWidth为偶数时，newX、newY的绝对值不相等。然而与lineWidth为奇数时相比，偶数的开头和结尾直线在直线两侧占用的像素也不一致。
        if (y1 == y0) //AC垂直（投影到x轴是一个点）时，newX、newY为整数
        {
            newX = 0;
            newY = lineWidth_2;
        }
        else
        {
            // x is the slope of the perpendicular, -(x1-x0)/(y1-y0); (newX, newY) is the vector
            // (1, x) scaled to length lineWidth_2. Example: (0,0) to (4,4) with width 4 gives x =
            // -1, newX = sqrt(4/2) ≈ 1.41 and newY ≈ -1.41, so the corners sit 2 pixels off the
            // segment on each side. This branch only runs when y1 differs from y0, so the division
            // is never by zero.
            float x = -1 / (float)(y1 - y0) * (x1 - x0);
            newX = Mathf.Sqrt(lineWidth_2 * lineWidth_2 / (x * x + 1));
            newY = newX * x;
        }
        // The corners go in order around the outline (start+offset, end+offset, end-offset,
        // start-offset), so the polygon fill receives a closed quadrilateral whose edges do not
        // cross.
        Vector2[] points = new Vector2[]
        {
                new Vector2(x0 + newX, y0 + newY),   new Vector2(x1 + newX, y1 + newY),
                new Vector2(x1 - newX, y1 - newY),    new Vector2(x0 - newX, y0 - newY),
        };
        FillPolygon(tex, points, r, g, b, a, brokenLen);

    }

    /// <summary>
    /// Same construction as the float overload, but the quad is filled with a whole Color, which
    /// replaces all four channels of each covered pixel.
    /// </summary>
    public static void DrawLine(this Texture2D tex, int x0, int y0, int x1, int y1, Color col, int lineWidth, float brokenLen)
    {
        if (lineWidth == 1)
        {
            DrawLineBresenham(tex, x0, y0, x1, y1, col, brokenLen);
            return;
        }
        float lineWidth_2 = lineWidth >> 1;
        float newX, newY; //当lineWidth为偶数时，newX、newY的绝对值不相等。然而与lineWidth为奇数时相比，偶数的开头和结尾直线在直线两侧占用的像素也不一致。
        if (y1 == y0) //AC垂直（投影到x轴是一个点）时，newX、newY为整数
        {
            newX = 0;
            newY = lineWidth_2;
        }
        else
        {
            float x = -1 / (float)(y1 - y0) * (x1 - x0);
            newX = Mathf.Sqrt(lineWidth_2 * lineWidth_2 / (x * x + 1));
            newY = newX * x;
        }
        Vector2[] points = new Vector2[] {
                new Vector2(x0 + newX, y0 + newY),   new Vector2(x1 + newX, y1 + newY),
                new Vector2(x1 - newX, y1 - newY),    new Vector2(x0 - newX, y0 - newY),
            };
        FillPolygon(tex, points, col, brokenLen);

    }


    /// <summary>
    /// Integer Bresenham line that plots the start pixel and then steps one pixel at a time along
    /// the major axis. The loops stop once the current coordinate is within one of the end on that
    /// axis, so the end pixel itself is not plotted: (0,0) to (3,0) writes x = 0, 1 and 2. x0 and
    /// y0 serve as the moving cursor.
    /// </summary>
    public static void DrawLineBresenham(this Texture2D tex, int x0, int y0, int x1, int y1, float r, float g, float b, float a, float brokenLen)
    {
        int dy = y1 - y0;
        int dx = x1 - x0;
        int stepx, stepy;
        bool brokenX = false;
        // Picks the dash axis. A mostly horizontal line is dashed by x bands and any other line by
        // y bands, so the dash length follows the longer direction of travel.
        if (brokenLen > 0)
        {
            brokenX = Mathf.Abs(dx) > Mathf.Abs(dy);
        }
        if (dy < 0)
        {
            dy = -dy;
            stepy = -1;
        }
        else
        {
            stepy = 1;
        }
        if (dx < 0)
        {
            dx = -dx;
            stepx = -1;
        }
        else
        {
            stepx = 1;
        }
        // Doubling dx and dy keeps the decision value whole, because the starting error needs half
        // a step.
        dy <<= 1;
        dx <<= 1;
        float fraction = 0;
        SetPixel(tex, x0, y0, r, g, b, a);
        if (dx > dy)
        {
            // The error starts at 2dy - dx in original units. Each x step adds 2dy, and when the
            // error is zero or more y also steps and 2dx is taken off. Example (0,0) to (4,2): dx
            // = 8, dy = 4 and fraction starts at 0, so the pixels are (0,0), (1,1), (2,1) and
            // (3,2).
            fraction = dy - (dx >> 1);
            while (Mathf.Abs(x0 - x1) > 1)
            {
                if (fraction >= 0)
                {
                    y0 += stepy;
                    fraction -= dx;
                }
                x0 += stepx;
                fraction += dy;
                // With brokenLen 0 every step is plotted. Otherwise a pixel is plotted only when
                // its coordinate on the dash axis lies in an even band of width brokenLen:
                // brokenLen 4 plots 0-3, skips 4-7 and plots 8-11. The start pixel before the loop
                // is plotted whatever its band.
                if (brokenLen == 0)
                {
                    SetPixel(tex, x0, y0, r, g, b, a);
                }
                else
                {
                    if (brokenX)
                    {

                        // The cast truncates toward zero, so -1 with brokenLen 4 still counts as
                        // band 0 and is plotted.
                        if ((int)(x0 / brokenLen) % 2 == 0)
                        {
                            SetPixel(tex, x0, y0, r, g, b, a);
                        }
                    }
                    else
                    {
                        if ((int)(y0 / brokenLen) % 2 == 0)
                        {
                            SetPixel(tex, x0, y0, r, g, b, a);
                        }
                    }

                }
            }
        }
        else
        {
            // Steep case: the same stepping with x and y swapped, so y advances on every step and
            // x follows the error term.
            fraction = dx - (dy >> 1);
            while (Mathf.Abs(y0 - y1) > 1)
            {
                if (fraction >= 0)
                {
                    x0 += stepx;
                    fraction -= dy;
                }
                y0 += stepy;
                fraction += dx;
                if (brokenLen == 0)
                {
                    SetPixel(tex, x0, y0, r, g, b, a);
                }
                else
                {
                    if (brokenX)
                    {

                        if ((int)(x0 / brokenLen) % 2 == 0)
                        {
                            SetPixel(tex, x0, y0, r, g, b, a);
                        }
                    }
                    else
                    {
                        if ((int)(y0 / brokenLen) % 2 == 0)
                        {
                            SetPixel(tex, x0, y0, r, g, b, a);
                        }
                    }

                }
            }
        }
    }


    /// <summary>
    /// Whole-Color twin of the float overload, with the same stepping and dash bands. Each pixel
    /// goes through Texture2D.SetPixel, so every channel is replaced and none is kept.
    /// </summary>
    public static void DrawLineBresenham(this Texture2D tex, int x0, int y0, int x1, int y1, Color col, float brokenLen)
    {
        int dy = y1 - y0;
        int dx = x1 - x0;
        int stepx, stepy;
        bool brokenX = false;
        if (brokenLen > 0)
        {
            brokenX = Mathf.Abs(dx) > Mathf.Abs(dy);
        }
        if (dy < 0)
        {
            dy = -dy;
            stepy = -1;
        }
        else
        {
            stepy = 1;
        }
        if (dx < 0)
        {
            dx = -dx;
            stepx = -1;
        }
        else
        {
            stepx = 1;
        }
        dy <<= 1;
        dx <<= 1;
        float fraction = 0;
        tex.SetPixel(x0, y0, col);
        if (dx > dy)
        {
            fraction = dy - (dx >> 1);
            while (Mathf.Abs(x0 - x1) > 1)
            {
                if (fraction >= 0)
                {
                    y0 += stepy;
                    fraction -= dx;
                }
                x0 += stepx;
                fraction += dy;
                if (brokenLen == 0)
                {
                    tex.SetPixel(x0, y0, col);
                }
                else
                {
                    if (brokenX)
                    {

                        if ((int)(x0 / brokenLen) % 2 == 0)
                        {
                            tex.SetPixel(x0, y0, col);
                        }
                    }
                    else
                    {
                        if ((int)(y0 / brokenLen) % 2 == 0)
                        {
                            tex.SetPixel(x0, y0, col);
                        }
                    }

                }
            }
        }
        else
        {
            fraction = dx - (dy >> 1);
            while (Mathf.Abs(y0 - y1) > 1)
            {
                if (fraction >= 0)
                {
                    x0 += stepx;
                    fraction -= dy;
                }
                y0 += stepy;
                fraction += dx;
                if (brokenLen == 0)
                {
                    tex.SetPixel(x0, y0, col);
                }
                else
                {
                    if (brokenX)
                    {

                        if ((int)(x0 / brokenLen) % 2 == 0)
                        {
                            tex.SetPixel(x0, y0, col);
                        }
                    }
                    else
                    {
                        if ((int)(y0 / brokenLen) % 2 == 0)
                        {
                            tex.SetPixel(x0, y0, col);
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// 画透明圆
    /// </summary>
    /// <param name="texture"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="r"></param>
    /// <param name="c"></param>
    public static void DrawAlphaCircle(this Texture2D texture, int x, int y, int r, Color c)
    {
        // A radius below 1 draws nothing. Each pixel in the (2r+1) square around (x, y) lying
        // closer than r to the centre is overwritten with c at alpha (r - d)/r, which is 1 at the
        // centre and falls linearly toward 0 at the rim. Example: with r = 4, a pixel 2 away gets
        // alpha 0.5. The alpha replaces the pixel's alpha and nothing is blended; c is a struct
        // copy, so the caller's Color keeps its alpha.
        if (r < 1) return;
        int left = x - r;
        int bottom = y - r;
        int right = x + r;
        int top = y + r;
        float disctance;
        for (int i = left; i <= right; ++i)
        {
            for (int j = bottom; j <= top; ++j)
            {
                disctance = Mathf.Sqrt(Mathf.Pow(x - i, 2) + Mathf.Pow(y - j, 2));
                if (r > disctance)
                {
                    c.a = (r - disctance) / r;
                    texture.SetPixel(i, j, c);
                }
            }
        }
    }

    /// <summary>
    /// Draws the circle8.
    /// </summary>
    /// <param name="img">Image.</param>
    /// <param name="xc">Xc.</param>
    /// <param name="yc">Yc.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="c">C.</param>
    private static void DrawCircle8(Texture2D img, int xc, int yc, int x, int y, Color c)
    {
        // Mirrors one octant point (x, y) into all eight octants around (xc, yc) by flipping signs
        // and swapping x with y. When x is 0 or equals y, some of the eight coincide and are
        // written twice.
        img.SetPixel(xc + x, yc + y, c);
        img.SetPixel(xc - x, yc + y, c);
        img.SetPixel(xc + x, yc - y, c);
        img.SetPixel(xc - x, yc - y, c);
        img.SetPixel(xc + y, yc + x, c);
        img.SetPixel(xc - y, yc + x, c);
        img.SetPixel(xc + y, yc - x, c);
        img.SetPixel(xc - y, yc - x, c);
    }

    /// <summary>
    /// Draws the circle.
    /// </summary>
    /// <param name="img">Image.</param>
    /// <param name="xc">Xc.</param>
    /// <param name="yc">Yc.</param>
    /// <param name="r">The radius.</param>
    public static void DrawCircle(this Texture2D img, int xc, int yc, int r, bool fill, Color c)
    {
        // Skips a circle whose bounding square lies wholly outside the texture; a partly visible
        // circle is still drawn point by point.
        if (xc + r < 0 || xc - r >= img.width || yc + r < 0 || yc - r >= img.height)
            return;

        int x = 0;
        int y = r;
        // Midpoint decision value for the first octant, which starts at (0, r) and runs while x <=
        // y. A negative p keeps y and adds 4x+6; otherwise y drops and 4(x-y)+10 is added. The old
        // x and y are used because the increments are postfix.
        int p = 3 - (r << 1);
        if (fill)
        {
            //开始填充
            while (x <= y)
            {
                // Filled case: for the current x, every point from the diagonal (x, x) out to the
                // arc (x, y) is mirrored, so the eight wedges cover the disc. Example r = 2: p
                // starts at -1, x = 0 plots j = 0..2 and p becomes 5; x = 1 plots j = 1..2, p
                // becomes 11 and y drops to 1, which ends the loop.
                for (int j = x; j <= y; j++)
                {
                    DrawCircle8(img, xc, yc, x, j, c);
                }
                if (p < 0)
                {
                    p = p + (x++ << 2) + 6;
                }
                else
                {
                    p = p + ((x++ - y--) << 2) + 10;
                }
            }
        }
        else
        {
            //不填充
            while (x <= y)
            {
                // Outline case: only the arc point for this x is mirrored.
                DrawCircle8(img, xc, yc, x, y, c);

                if (p < 0)
                {
                    p = p + (x++ << 2) + 6;
                }
                else
                {
                    p = p + ((x++ - y--) << 2) + 10;
                }
            }
        }
    }


    /// <summary>
    /// 填充圆
    /// </summary>
    public static void FillCircle(this Texture2D texture, int x, int y, int r, Color c)
    {
        DrawCircle(texture, x, y, r, true, c);
    }




    /// <summary>
    /// 填充三角形
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="w">The width.</param>
    /// <param name="h">The height.</param>
    /// <param name="c">C.</param>
    public static void FillTriangle(this Texture2D texture, int x, int y, float w, float h, Color c)
    {
        //上顶点（500，1000），左顶点（0，137），右顶点（1000， 137）
        Vector2[] points = new Vector2[] {new Vector2(500,1000),new Vector2(0,137),new Vector2(1000, 137) };
        // Maps the 1000-unit template onto the target. Template x 500 lands on x and template y
        // 500 on y, scaled by w/1000 and h/1000. The template is y-up with its base at 137, so (x,
        // y) is not the vertical middle: w = h = 100 at (50, 50) gives apex (50, 100) and base
        // corners (0, 13.7) and (100, 13.7).
        for (int i = 0; i < points.Length; i++)
        {
            points[i].x = (points[i].x - 500) / 1000 * w + x;
            points[i].y = (points[i].y - 500) / 1000 * h + y;

        }
        // Filled solid with a whole Color and no dashes.
        FillPolygon(texture, points, c, 0);
    }
    /// <summary>
    /// 填充五角星
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="w">The width.</param>
    /// <param name="h">The height.</param>
    /// <param name="c">C.</param>
    public static void FillStar(this Texture2D texture, int x, int y, float w, float h, Color c)
    {
        //上顶点（500，0），右顶点（1000， 381），左顶点（0，381）
        //右下顶点（809，1000），左下顶点（190， 1000），下顶点（500，848）
        //左中顶点（232，643），右中顶点（767，643）
        Vector2[] points = new Vector2[] { new Vector2(500, 0), new Vector2(665, 314),new Vector2(1000,381),
            new Vector2(767, 643), new Vector2(809, 1000) , new Vector2(500, 848),new Vector2(190, 1000),
            new Vector2(232, 643),new Vector2(0,381),new Vector2(334, 314)};
        for (int i = 0; i < points.Length; i++)
        {
            // The triangle's 1000-unit template mapping with y flipped (this template is y-down); the
            // ten points alternate outer tips and inner corners from the top.
            points[i].x = (points[i].x - 500) / 1000 * w + x;
            points[i].y = (500 - points[i].y) / 1000 * h + y;

        }
        // The ten points trace the star outline without crossing edges, so the even-odd scanline
        // fill colours the whole star, centre pentagon included. Example: w = h = 100 at (0, 0)
        // puts the top tip at (0, 50) and the lower tips near (30.9, -50) and (-31, -50).
        FillPolygon(texture, points, c, 0);
    }
  
    /// <summary>
    /// 带边框填充矩形
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="w">The width.</param>
    /// <param name="h">The height.</param>
    /// <param name="c">原始颜色.</param>
    /// <param name="border">边框宽</param>
    /// <param name="borderColor">边框颜色</param>
    public static void FillRectWithBorder(this Texture2D texture, int x, int y, float w, float h, Color c,int border, Color borderColor)
    {
        int sx = x;
        // The end bounds are exclusive, so w by h pixels are written; w and h are cut to int first.
        int ex = x + (int)w;
        int sy = y;
        int ey = y + (int)h;

        for (int i = sx; i < ex; ++i)
        {
            // A column is border when it is among the first border columns or the last border
            // columns; the row test below works the same way. Example x = 0, w = 10, border = 2:
            // columns 0, 1, 8 and 9 take borderColor, and 2-7 take c unless their row is a border
            // row. Border 0 gives no border, and a border of half the size or more paints
            // everything borderColor.
            bool indent = (i - sx) < border || (ex - i) <= border;
            for (int j = sy; j < ey; ++j)
            {
                if (indent || (j - sy) < border  || (ey - j) <= border) //判定边框缩进
                {
                    texture.SetPixel(i, j, borderColor);
                }
                else
                {
                    texture.SetPixel(i, j, c);
                }
            }
        }

    }

    /// <summary>
    /// 填充颜色矩形
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="color">Color.</param>
    public static void FillRect(this Texture2D texture, Color color)
    {
        FillRect(texture, new Rect(0, 0, texture.width, texture.height), color);
    }
    /// <summary>
    /// 填充颜色矩形
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="rect">Rect.</param>
    /// <param name="color">Color.</param>
    public static void FillRect(this Texture2D texture, Rect rect, Color color)
    {
        // Rect fields are truncated to int before the fill.
        FillRect(texture, (int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height, color);
    }
    /// <summary>
    /// 填充颜色矩形
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="w">The width.</param>
    /// <param name="h">The height.</param>
    /// <param name="color">Color.</param>
    public static void FillRect(this Texture2D texture, int x, int y,  int w, int h, Color color)
    {
        // Builds one w*h array of the colour and writes it with a single SetPixels block call
        // rather than pixel by pixel.
        Color[] colors = new Color[w * h];
        for (int i = 0; i < colors.Length; i++)
        {
            colors[i] = color;
        }
        texture.SetPixels(x, y, w, h, colors);
    }
    /// <summary>
    /// 填充整块贴图
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="simple">Simple.</param>
    public static void FillRect(this Texture2D texture, Texture2D simple)
    {
        FillRect(texture, new Rect(0, 0, texture.width, texture.height), simple);
    }
    /// <summary>
    /// 填充整块贴图
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="simple">Simple.</param>
    public static void FillRect(this Texture2D texture, Rect rect, Texture2D simple)
    {
        FillRect(texture, (int)rect.x, (int)rect.y, (int)rect.width, (int)rect.height, simple);
    }
    /// <summary>
    /// 填充贴图
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="w">The width.</param>
    /// <param name="h">The height.</param>
    public static void FillRect(this Texture2D texture, int x, int y, int w, int h, Texture2D simple)
    {
        int simpleWidth = simple.width;
        int simpleHeight = simple.height;
        // The whole sample is read once and reused for every tile that fits entirely.
        Color[] simpleColors = simple.GetPixels();
        //填充整块
        int widthNum = Mathf.CeilToInt(w * 1.0f / simpleWidth);
        int heightNum = Mathf.CeilToInt(h * 1.0f / simpleHeight);
        for (int i = 0; i < widthNum; ++i)
        {
            for (int j = 0; j < heightNum; ++j)
            {
                int px = x + i * simpleWidth;
                int py = y + j * simpleHeight;
                int pw = simpleWidth;
                int ph = simpleHeight;
                //超出宽
                if (px + pw > x + w)
                {
                    // Clips the last column to the width that remains; in that example 100 - 96
                    // leaves 4 pixels.
                    pw = x + w - px;
                }
                //超出高
                if (py + ph > y + h)
                {
                    ph = y + h - py;
                }
                // A clipped tile takes the lower-left pw by ph block of the sample, so tiles along
                // the far edges show the sample's bottom-left part.
                Color[] colors = (pw == simpleWidth && ph == simpleHeight) ? simpleColors : simple.GetPixels(0, 0, pw, ph);
                texture.SetPixels(px, py, pw, ph, colors);
            }
        }
    }



    /// <summary>
    /// 贴图颜色填充多边形
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="points">Points.</param>
    /// <param name="simple">Simple 填充颜色衣.</param>
    public static void FillPolygon(this Texture2D texture, Vector2[] points, Texture2D simple)
    {
        //最大y值和最小y值
        int yMax = (int)Vector2Utils.MaxY(points);
        // Bounding box of the vertices, truncated to int. Rows yMin..yMax are scanned and spans
        // are clamped to xMin..xMax.
        int yMin = (int)Vector2Utils.MinY(points);
        int xMin = (int)Vector2Utils.MinX(points);
        int xMax = (int)Vector2Utils.MaxX(points);
        int c = points.Length;
        int count = c;
        float[] Y = Vector2Utils.SelectY(points);
        float[] X = Vector2Utils.SelectX(points);
        //扫描线交点数组
        int[] NodeX = new int[c];
        int pixelX, i, j, k, swap;
        // Random start offset into the sample, drawn once per call, so filling the same polygon
        // twice shifts the pattern differently.
        int px = Random.Range(0, simple.width);
        int py = Random.Range(0, simple.height);
        for (int pixelY = yMin; pixelY <= yMax; pixelY++)
        {
            //奇数个节点
            j = 0;
            i = count - 1;
            // Walks each edge from the previous vertex i to vertex k, starting with the closing
            // edge from the last vertex to the first. The test is half-open: one end's y must be
            // below the row and the other at or above it. That counts a vertex the outline passes
            // through once, skips horizontal edges so their zero height is never divided by, and
            // gives a closed outline an even number of crossings.
            for (k = 0; k < count; k++)
            {
                //扫描线跟其中一条边相交则为重复性节点
                //1.如果两顶点的y值一个大于扫描线，一个小于扫描线
                //2.如果两个顶点的y值都小于扫描线y值，那么这两个顶点的位置则是上一个顶点大于它们，下一个顶点大于它们【下一轮进行处理】
                //3.如果两个顶点的y值都大于扫描线y值，那么这两个顶点的位置则是上一个顶点小于它们，下一个顶点小于它们【下一轮进行处理】
                //通过举例 x0 x1 让我们来看看 y值的关系
                if ((Y[k] < pixelY) && (Y[i] >= pixelY) || (Y[i] < pixelY) && (Y[k] >= pixelY))
                {
                    // Crossing x by linear interpolation along the edge, truncated toward zero.
                    // Example square (0,0), (10,0), (10,10), (0,10): row 5 gets crossings 10 and
                    // 0, row 0 gets none and row 10 gets 0 and 10. The square therefore fills rows
                    // 1-10 and columns 0-9, 100 pixels.
                    NodeX[j++] = (int)(X[k] + (pixelY - Y[k]) / (Y[i] - Y[k]) * (X[i] - X[k]));
                }
                i = k;
            }
            //排序，从小到达
            k = 0;
            // Gnome sort: move forward while the pair is ordered; after swapping an out-of-order
            // pair, step back. Example [7,3,5] becomes [3,7,5] and then [3,5,7].
            while (k < j - 1)
            {
                if (NodeX[k] > NodeX[k + 1])
                {
                    swap = NodeX[k];
                    NodeX[k] = NodeX[k + 1];
                    NodeX[k + 1] = swap;
                    if (k != 0)
                        k--;
                }
                else {
                    k++;
                }
            }
            //“完成填充”
            for (k = 0; k < j; k += 2)
            {
                //判定左边界和右边界
                if (NodeX[k] >= xMax)
                {
                    // Crossings are sorted, so once a span starts at or past xMax no later span
                    // can add pixels.
                    break;
                }
                else {
                    //计算左右边界
                    if (NodeX[k + 1] > xMin)
                    {
                        // Spans pair the crossings 0-1, 2-3 and so on (even-odd rule) and are
                        // clamped to the bounding box. The right crossing itself is excluded
                        // because the loop runs only while pixelX is below it.
                        if (NodeX[k] < xMin)
                        {
                            NodeX[k] = xMin;
                        }
                        if (NodeX[k + 1] > xMax)
                        {
                            NodeX[k + 1] = xMax;
                        }
                        pixelX = NodeX[k];
                        while (pixelX < NodeX[k + 1])
                        {
                            //矫正回Texture范围
                            //通过修改 px和py 的起始位置，来实现不同的渲染效果
                            int _px = pixelX - xMin + px;
                            // The sample position is the offset from the bounding-box corner plus
                            // the random start, wrapped by modulo so the sample repeats across the
                            // shape. Both terms are non-negative because pixelX >= xMin and pixelY
                            // >= yMin here.
                            int _py = pixelY - yMin + py;
                            texture.SetPixel(pixelX, pixelY
                                , simple.GetPixel(_px % simple.width, _py % simple.height));
                            pixelX++;
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// 扫描线(Scanline or Span Based)
    /// </summary>
    /// <param name="texture">Texture.</param>
    /// <param name="points">封闭多边形顶点,尽量不要求多边形 sides的不能在一条线上.</param>
    public static void FillPolygon(this Texture2D texture, Vector2[] points, float r, float g, float b, float a, float brokenLen = 0)
    {
        //最大y值和最小y值
        int yMax = (int)Vector2Utils.MaxY(points);
        // Same scanline even-odd fill as the sampled overload, but pixels are drawn with the
        // channel-keeping SetPixel.
        int yMin = (int)Vector2Utils.MinY(points);
        int xMin = (int)Vector2Utils.MinX(points);
        int xMax = (int)Vector2Utils.MaxX(points);
        int c = points.Length;
        int count = c;
        float[] Y = Vector2Utils.SelectY(points);
        float[] X = Vector2Utils.SelectX(points);
        //扫描线交点数组
        int[] NodeX = new int[c];
        int pixelX, i, j, k, swap;
        bool brokenX = false;
        if (brokenLen > 0) { 
            // The dash axis comes from the bounding box: a box wider than tall is dashed by x
            // bands, otherwise by y bands. For a thick line from DrawLine, this makes the dashes
            // run along its longer direction.
            brokenX = Mathf.Abs(xMax - xMin) > Mathf.Abs(yMax - yMin);
        }
        for (int pixelY = yMin; pixelY <= yMax; pixelY++)
        {
            //奇数个节点
            j = 0;
            i = count - 1;
            for (k = 0; k < count; k++)
            {
                //扫描线跟其中一条边相交则为重复性节点
                //1.如果两顶点的y值一个大于扫描线，一个小于扫描线
                //2.如果两个顶点的y值都小于扫描线y值，那么这两个顶点的位置则是上一个顶点大于它们，下一个顶点大于它们【下一轮进行处理】
                //3.如果两个顶点的y值都大于扫描线y值，那么这两个顶点的位置则是上一个顶点小于它们，下一个顶点小于它们【下一轮进行处理】
                //通过举例 x0 x1 让我们来看看 y值的关系
                if ((Y[k] < pixelY) && (Y[i] >= pixelY) || (Y[i] < pixelY) && (Y[k] >= pixelY))
                {
                    NodeX[j++] = (int)(X[k] + (pixelY - Y[k]) / (Y[i] - Y[k]) * (X[i] - X[k]));
                }
                i = k;
            }
            //排序，从小到达
            k = 0;
            while (k < j - 1)
            {
                if (NodeX[k] > NodeX[k + 1])
                {
                    swap = NodeX[k];
                    NodeX[k] = NodeX[k + 1];
                    NodeX[k + 1] = swap;
                    if (k != 0)
                        k--;
                }
                else {
                    k++;
                }
            }
            //“完成填充”
            for (k = 0; k < j; k += 2)
            {
                //判定左边界和右边界
                if (NodeX[k] >= xMax)
                {
                    break;
                }
                else {
                    //计算左右边界
                    if (NodeX[k + 1] > xMin)
                    {
                        if (NodeX[k] < xMin)
                        {
                            NodeX[k] = xMin;
                        }
                        if (NodeX[k + 1] > xMax)
                        {
                            NodeX[k + 1] = xMax;
                        }
                        pixelX = NodeX[k];
                        while (pixelX < NodeX[k + 1])
                        {
                            //矫正回Texture范围
                            if (brokenLen == 0)
                            {
                                // brokenLen 0 fills solid. Otherwise only pixels in even bands of
                                // width brokenLen along the dash axis are written, which stripes
                                // the shape: brokenLen 3 on the x axis writes columns 0-2 and 6-8,
                                // and so on.
                                SetPixel(texture, pixelX, pixelY, r, g, b, a);
                            }
                            else
                            {
                                if (brokenX)
                                {

                                    if ((int)(pixelX / brokenLen) % 2 == 0)
                                    {
                                        SetPixel(texture, pixelX, pixelY, r, g, b, a);
                                    }
                                }
                                else
                                {
                                    if ((int)(pixelY / brokenLen) % 2 == 0)
                                    {
                                        SetPixel(texture, pixelX, pixelY, r, g, b, a);
                                    }
                                }

                            }
                            pixelX++;

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Whole-Color twin of the float fill, with identical scan, sort, span and dash logic; each
    /// pixel is written with Texture2D.SetPixel, so all channels are replaced.
    /// </summary>
    public static void FillPolygon(this Texture2D texture, Vector2[] points, Color color, float brokenLen = 0)
    {
        //最大y值和最小y值
        int yMax = (int)Vector2Utils.MaxY(points);
        int yMin = (int)Vector2Utils.MinY(points);
        int xMin = (int)Vector2Utils.MinX(points);
        int xMax = (int)Vector2Utils.MaxX(points);
        int c = points.Length;
        int count = c;
        float[] Y = Vector2Utils.SelectY(points);
        float[] X = Vector2Utils.SelectX(points);
        //扫描线交点数组
        int[] NodeX = new int[c];
        int pixelX, i, j, k, swap;
        bool brokenX = false;
        if (brokenLen > 0)
        {
            brokenX = Mathf.Abs(xMax - xMin) > Mathf.Abs(yMax - yMin);
        }
        for (int pixelY = yMin; pixelY <= yMax; pixelY++)
        {
            //奇数个节点
            j = 0;
            i = count - 1;
            for (k = 0; k < count; k++)
            {
                //扫描线跟其中一条边相交则为重复性节点
                //1.如果两顶点的y值一个大于扫描线，一个小于扫描线
                //2.如果两个顶点的y值都小于扫描线y值，那么这两个顶点的位置则是上一个顶点大于它们，下一个顶点大于它们【下一轮进行处理】
                //3.如果两个顶点的y值都大于扫描线y值，那么这两个顶点的位置则是上一个顶点小于它们，下一个顶点小于它们【下一轮进行处理】
                //通过举例 x0 x1 让我们来看看 y值的关系
                if ((Y[k] < pixelY) && (Y[i] >= pixelY) || (Y[i] < pixelY) && (Y[k] >= pixelY))
                {
                    NodeX[j++] = (int)(X[k] + (pixelY - Y[k]) / (Y[i] - Y[k]) * (X[i] - X[k]));
                }
                i = k;
            }
            //排序，从小到达
            k = 0;
            while (k < j - 1)
            {
                if (NodeX[k] > NodeX[k + 1])
                {
                    swap = NodeX[k];
                    NodeX[k] = NodeX[k + 1];
                    NodeX[k + 1] = swap;
                    if (k != 0)
                        k--;
                }
                else {
                    k++;
                }
            }
            //“完成填充”
            for (k = 0; k < j; k += 2)
            {
                //判定左边界和右边界
                if (NodeX[k] >= xMax)
                {
                    break;
                }
                else {
                    //计算左右边界
                    if (NodeX[k + 1] > xMin)
                    {
                        if (NodeX[k] < xMin)
                        {
                            NodeX[k] = xMin;
                        }
                        if (NodeX[k + 1] > xMax)
                        {
                            NodeX[k + 1] = xMax;
                        }
                        pixelX = NodeX[k];
                        while (pixelX < NodeX[k + 1])
                        {
                            //矫正回Texture范围
                            if (brokenLen == 0)
                            {
                                texture.SetPixel(pixelX, pixelY, color);
                            }
                            else
                            {
                                if (brokenX)
                                {

                                    if ((int)(pixelX / brokenLen) % 2 == 0)
                                    {
                                        texture.SetPixel(pixelX, pixelY, color);
                                    }
                                }
                                else
                                {
                                    if ((int)(pixelY / brokenLen) % 2 == 0)
                                    {
                                        texture.SetPixel(pixelX, pixelY, color);
                                    }
                                }

                            }
                            pixelX++;

                        }
                    }
                }
            }
        }
    }

}
}
