/*
 * Renders a Text in which bracketed tokens listed in the "emoji" resource table are drawn as
 * square emoji quads. The table is read once into a static dictionary keyed by token. On each mesh
 * rebuild, when rich text is on, tokens found in the text are recorded by the character index of
 * their opening bracket. The cached text generator then lays out the whole string, and its
 * vertices are walked one quad at a time: a quad at a recorded index becomes one square carrying
 * the emoji's coordinates in uv1, the remaining quads of that token are skipped, and later glyphs
 * move left to close the gap. When the pixel-rounding offset is nonzero, every glyph is emitted
 * unchanged and no emoji is drawn.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using System.Globalization;

/// <summary>
/// 支持Emoji表情文本
/// </summary>
public class EmojiText : Text
{
    private const bool EMOJI_LARGE = true;
    /// <summary>
    /// Scratch buffer for the quad being built; AddUIVertexQuad reads its four vertices in slot
    /// order, so each slot must be filled before the quad is added.
    /// </summary>
    readonly UIVertex[] m_TempVerts = new UIVertex[4];

    /// <summary>
    /// Shared by every instance and filled on the first mesh rebuild of any of them, so the
    /// resource is read only once.
    /// </summary>
    static private Dictionary<string, EmojiInfo> EmojiIndex = null;
    struct EmojiInfo
    {
        public float x;
        public float y;
        public float size;

        /// <summary>
        /// Token length in characters; zero in the table and set per match, so the walk knows how
        /// many quads to skip.
        /// </summary>
        public int len;
    }

    /// <summary>
    /// Populates the mesh.
    /// </summary>
    /// <param name="toFill">To fill.</param>
    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        // Without a font nothing is generated, and the previous mesh is left as it is.
        if (font == null)
            return;

        if (EmojiIndex == null)
        {
            EmojiIndex = new Dictionary<string, EmojiInfo>();
            TextAsset data = Resources.Load<TextAsset>("emoji");
            string[] lines = data.text.Split(new char[] { '\n' });
            // Starts at 1, so the first line of the table is never read as an entry; a repeated
            // key makes Add throw.
            for (int i = 1; i < lines.Length; i++)
            {
                if (!string.IsNullOrEmpty(lines[i]))
                {
                    // Tab-separated columns: column 1 is the token as it appears in the text, and
                    // columns 3 to 5 are x, y and size.
                    string[] words = lines[i].Split(new char[] { '\t' });

                    EmojiInfo info;
                    info.x = float.Parse(words[3], CultureInfo.InvariantCulture);
                    info.y = float.Parse(words[4], CultureInfo.InvariantCulture);
                    info.size = float.Parse(words[5], CultureInfo.InvariantCulture);
                    info.len = 0;

                    EmojiIndex.Add(words[1], info);
                }
            }
        }

        // The walk looks these keys up with i / 4, the quad number, so a token is found only when
        // quad n belongs to character n of the text.
        Dictionary<int, EmojiInfo> indexList = new Dictionary<int, EmojiInfo>();
        if (supportRichText)
        {
            // Bracketed runs that are not in the table stay as plain text.
            MatchCollection matches = Regex.Matches(text, @"\[[a-z0-9A-Z]+\]");
            for (int i = 0; i < matches.Count; i++)
            {
                EmojiInfo info;
                if (EmojiIndex.TryGetValue(matches[i].Value, out info))
                {
                    info.len = matches[i].Length;
                    indexList.Add(matches[i].Index, info);
                }
            }
        }

        m_DisableFontTextureRebuiltCallback = true;

        Vector2 extents = rectTransform.rect.size;
        var settings = GetGenerationSettings(extents);
        cachedTextGenerator.Populate(text, settings);

        Rect inputRect = rectTransform.rect;
        Vector2 anchorPivot = GetTextAnchorPivot(alignment);
        Vector2 refPoint = Vector2.zero;
        refPoint.x = Mathf.Lerp(inputRect.xMin, inputRect.xMax, anchorPivot.x);
        refPoint.y = Mathf.Lerp(inputRect.yMin, inputRect.yMax, anchorPivot.y);

        Vector2 roundingOffset = PixelAdjustPoint(refPoint) - refPoint;

        IList<UIVertex> verts = cachedTextGenerator.verts;
        float unitsPerPixel = 1 / pixelsPerUnit;
        // The generator's final four vertices are never emitted.
        int vertCount = verts.Count - 4;

        toFill.Clear();
        if (roundingOffset != Vector2.zero)
        {//自动换行时候居中调整
            for (int i = 0; i < vertCount; ++i)
            {
                // i & 3 is the vertex's slot within its quad, so a quad is added once its fourth
                // vertex is copied.
                int tempVertsIndex = i & 3;
                m_TempVerts[tempVertsIndex] = verts[i];
                m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
                m_TempVerts[tempVertsIndex].position.x += roundingOffset.x;
                m_TempVerts[tempVertsIndex].position.y += roundingOffset.y;
                if (tempVertsIndex == 3)
                    toFill.AddUIVertexQuad(m_TempVerts);
            }
        }
        else
        {
            // newLineOffsetX is the leftward shift for the current line, bottomPos is that line's
            // bottom y, and lastBottomPos is the shift waiting for the next line.
            float newLineOffsetX = 0;
            float bottomPos = 0;
            float lastBottomPos = 0;
            if (vertCount > 0)
            {
                // Vertex 3 of a glyph quad is on its bottom edge, so this gives the first line's
                // bottom.
                bottomPos = verts[3].position.y;
            }
            for (int i = 0; i < vertCount; ++i)
            {
                //表情需要做特殊处理
                EmojiInfo cur;
                int vertsIndex = i / 4;
                if (indexList.TryGetValue(vertsIndex, out cur))
                {
                    //把转化后的一个字的4个顶点顶点坐标规整为大小相同的正方形

                    float diff = (verts[i + 1].position.x - verts[i].position.x) * 3;
                    // Vertex slots are filled in reverse, so the uv1 corners below are set to
                    // match this order.
                    m_TempVerts[3] = verts[i];//1
                    m_TempVerts[2] = verts[i + 1];//2
                    m_TempVerts[1] = verts[i + 2];//3
                    m_TempVerts[0] = verts[i + 3];//4
                    m_TempVerts[2].position += new Vector3(diff, 0, 0);
                    m_TempVerts[1].position += new Vector3(diff, 0, 0);

                    float diff1 = (m_TempVerts[2].position.x - m_TempVerts[3].position.x) - (m_TempVerts[2].position.y - m_TempVerts[1].position.y);
                    m_TempVerts[2].position -= new Vector3(diff1, 0, 0);
                    m_TempVerts[1].position -= new Vector3(diff1, 0, 0);

                    float curNewLineOffsetX = 0;
                    // A top edge below the current line's bottom means the emoji has wrapped, so
                    // the shift waiting for the new line takes effect.
                    if (verts[i].position.y < bottomPos)
                    {
                        newLineOffsetX = lastBottomPos;
                        lastBottomPos = 0;
                        bottomPos = verts[i + 3].position.y;
                    }
                    // Taken before this token adds its own leftover width, so the emoji itself
                    // moves only by the gaps of earlier tokens.
                    curNewLineOffsetX = newLineOffsetX;

                    int lastCharPos = 0;
                    // Scans the token's characters from the last one back. The first one still on
                    // the emoji's line adds the gap between its right edge and the emoji's right
                    // edge, while lastCharPos ends on the earliest character that wrapped to a
                    // lower line.
                    for (int j = cur.len - 1; j > 0; --j)
                    {
                        if (verts[i + j * 4 + 3].position.y >= verts[i + 3].position.y)
                        {
                            newLineOffsetX += (verts[i + j * 4 + 1].position.x - m_TempVerts[2].position.x);
                            break;
                        }
                        lastCharPos = i + 4 * j;
                    }
                    if (lastCharPos > 0)
                    {
                        int next = i + cur.len * 4;
                        if (next < verts.Count)
                        {
                            // Width from the first wrapped character to the character after the
                            // token; it becomes the shift once the next line starts.
                            lastBottomPos = verts[next].position.x - verts[lastCharPos].position.x;
                        }
                    }

                    //得到每个行首的X，尝试把一行以内的坐标位置都往前挪，知道贴上当前行的左边界
                    for (int j = 0; j < 4; j++)
                        m_TempVerts[j].position -= new Vector3(curNewLineOffsetX, 0, 0);


                    m_TempVerts[0].position *= unitsPerPixel;
                    m_TempVerts[1].position *= unitsPerPixel;
                    m_TempVerts[2].position *= unitsPerPixel;
                    m_TempVerts[3].position *= unitsPerPixel;

                    // For size 64, NewSize is 0.5, so uv1 spans x + 0.5 to x + 63.5, insetting
                    // each edge by half a unit.
                    float NewSize = cur.size / 64 / 2;//大图是64，小图是32

                    m_TempVerts[0].uv1 = new Vector2(cur.x + NewSize, cur.y + NewSize);
                    m_TempVerts[1].uv1 = new Vector2(cur.x - NewSize + cur.size, cur.y + NewSize);
                    m_TempVerts[2].uv1 = new Vector2(cur.x - NewSize + cur.size, cur.y - NewSize + cur.size);
                    m_TempVerts[3].uv1 = new Vector2(cur.x + NewSize, cur.y - NewSize + cur.size);

                    toFill.AddUIVertexQuad(m_TempVerts);
                    //把整个表情当成一个字，同时强制跳过不属于四个字的补充点集群
                    i += 4 * cur.len - 1;
                }
                else
                {
                    int tempVertsIndex = i & 3;
                    if (tempVertsIndex == 0)
                    {
                        // Line changes are checked only at each quad's first vertex, so all four
                        // vertices of a glyph get the same shift.
                        if (verts[i].position.y < bottomPos)
                        {
                            bottomPos = verts[i + 3].position.y;
                            newLineOffsetX = lastBottomPos;
                            lastBottomPos = 0;
                        }
                    }
                    m_TempVerts[tempVertsIndex] = verts[i];
                    m_TempVerts[tempVertsIndex].position -= new Vector3(newLineOffsetX, 0, 0);
                    m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
                    if (tempVertsIndex == 3)
                        toFill.AddUIVertexQuad(m_TempVerts);
                }
            }
        }
        m_DisableFontTextureRebuiltCallback = false;
    }
}
