/*
 * Turns a 2D map graph into data for 3D rendering. A corner-based tile grid is built from the 2D
 * cell map, and lists of placed objects are held here. Several data textures are built lazily:
 * tile-type masks, province borders, per-center outlines and roads. They are drawn with the
 * soft-edged line and disc rasterizers at the end of the class. Static helpers convert between 2D
 * map units and 3D world units. The constructor builds the tiles and asks the graph for its noisy
 * roads and edges; the texture builders later read graph.edgesNoisy and graph.roadsNoisy.
 */
using System.Collections.Generic;
using LuaFramework;
using Rome.Map.MapModel;
using UnityEngine;

namespace Rome.Map.MapModel
{
    public class Graph3D
    {
        public class River
        {
            public int id;
            public int lv;
            public List<int> corners;
        }
        public Graph graph;
        public GraphTile graphTile;
        //2到3的转换比例
        private static float ratio_2to3 = 0.1f;
        //2到3的偏移量
        private static float offset_2to3 = 0.5f;

        /// <summary>
        /// Number of byte slots in each Tile, one per cell type; a cell whose map value is v writes
        /// into slot v - 1, so map values are expected in 1..BidMax.
        /// </summary>
        public const int BidMax = 8;
        /// <summary>
        /// The value a tile slot reaches when all four surrounding cells add their bits (1 + 2 + 4
        /// + 8). It is also the divisor that turns a slot into a 0..1 alpha.
        /// </summary>
        public const float tileMax = 15;

        //区域实体
        public List<Mountain> mountains;
        //中型实体
        public List<CenterObject> centerObjects;
        //空中实体
        public List<SkyObject> skyObjects;
        //河流
        public List<River> rivers;
        //景点建筑
        public Building[] builds;

        public class Building
        {
            public int rId;
            public float scale;
            public float rotation;
        }
        public class SkyObject
        {
            public int id;
            public float yMin, yMax;
            public float rotation;
            public float scale;
            public float speed;
            public bool turn;
            public SkyObject() { }
        }
        public class CenterObject
        {
            public int id;
            public float x, y, z;
            public float rotationY;
            public float rotationX;
            public float scale;
            public bool ani;
            public float aniSpeed;
            public float aniIdleTime;
            public float sizeX, sizeZ;
            public CenterObject() { }
        }
        /// <summary>
        /// Tile-grid size, one larger than the cell map on each axis because tiles sit on the
        /// corners shared between cells.
        /// </summary>
        public int width;
        public int height;
        public Tile[,] tiles;

        /// <summary>
        /// Tiles are built first, from graphTile alone. Then the graph's noisy roads and edges are
        /// requested before any texture property reads them.
        /// </summary>
        public Graph3D(Graph graph, GraphTile graphTile)
        {
            this.graph = graph;
            this.graphTile = graphTile;
            // A map of W cells has W + 1 corners, so width and height count corners, not cells.
            width = graphTile.width + 1;
            height = graphTile.height + 1;
            tiles = CreateTiles(graphTile);

            graph.NoisyRoads();//道路
            graph.NoisyEdges();//分割线
        }

        /// <summary>
        /// 2D转换为3D时float
        /// </summary>
        public static float Float_2to3(float x)
        {
            // Scales by 0.1 and shifts by 0.5, so a 2D value of 10 becomes 1.5 in 3D.
            return (x * ratio_2to3) + offset_2to3;
        }
        /// <summary>
        /// 2D转换为3D时Rect
        /// </summary>
        public static Rect Rect_2to3(Rect rect)
        {
            rect.x = Float_2to3(rect.x);
            rect.y = Float_2to3(rect.y);
            // Only the position gets the offset; sizes are just scaled, so a 20-unit-wide rect
            // becomes 2 units wide.
            rect.width *= ratio_2to3;
            rect.height *= ratio_2to3;
            return rect;
        }
        /// <summary>
        /// 2D转换为3D时V2
        /// </summary>
        public static Vector2 V2_2to3(Vector2 v2)
        {
            v2.x = Float_2to3(v2.x);
            v2.y = Float_2to3(v2.y);
            return v2;
        }
        /// <summary>
        /// 2D转换为3D时V3
        /// </summary>
        public static Vector3 V3_2to3(float x, float y)
        {
            x = (x * ratio_2to3) + offset_2to3;
            y = (y * ratio_2to3) + offset_2to3;
            // 2D y becomes 3D z, and the result lies on the y = 0 plane.
            return new Vector3(x, 0, y);
        }
        /// <summary>
        /// 2D转换为3D时V3
        /// </summary>
        public static Vector3 V3_2to3(Vector2 v2)
        {
            return V3_2to3(v2.x, v2.y);
        }
        /// <summary>
        /// 3D转换为2D时V2
        /// </summary>
        public static Vector2 V2_3to2(Vector3 v3)
        {
            // Inverse of V3_2to3: the offset is removed, then the result is divided by the ratio,
            // so 3D x = 1.5 maps back to 10. The 3D y is dropped.
            v3.x = (v3.x - offset_2to3) / ratio_2to3;
            v3.z = (v3.z - offset_2to3) / ratio_2to3;
            return new Vector2(v3.x, v3.z);
        }

        /// <summary>
        /// 根据点击位置坐标，返回点击位置的山体
        /// </summary>
        public List<Mountain> GetHillsByPoint(Vector2 v2)
        {
            // Returns null rather than an empty list when no mountain contains the point, so
            // callers must test for null. Every containing mountain is collected, not just the
            // first.
            List<Mountain> hills = null;
            for (int i = 0; i < mountains.Count; i++)
            {
                if (mountains[i].Contains(v2))
                {
                    if (hills == null)
                        hills = new List<Mountain>();
                    hills.Add(mountains[i]);
                }
            }
            return hills;
        }

        /// <summary>
        /// Axis-aligned footprint (x, y, w, h) in 2D map space, with a height. The parameterised
        /// constructor does not set z.
        /// </summary>
        public class Mountain
        {
            public int tId, hId;
            public float x, y, z, w, h;
            public float height;
            public bool heightReverseX, heightReverseY;
            public Mountain() { }
            public Mountain(int tId, int hId, float x, float y, float w, float h, float height, bool heightReverseX, bool heightReverseY)
            {
                this.tId = tId;
                this.hId = hId;
                this.x = x;
                this.y = y;
                this.w = w;
                this.h = h;
                this.height = height;
                this.heightReverseX = heightReverseX;
                this.heightReverseY = heightReverseY;
            }
            public Rect rect
            {
                get
                {
                    return new Rect(x, y, w, h);
                }
            }
            /// <summary>
            /// 是否包含此坐标(2d区域)
            /// </summary>
            public bool Contains(Vector2 v2)
            {
                // Edges count as inside, because only points strictly beyond a side are rejected.
                if (v2.x < x) return false;
                if (v2.x > x + w) return false;
                if (v2.y < y) return false;
                if (v2.y > y + h) return false;
                return true;
            }
            /// <summary>
            /// 是否与此Rect相交
            /// </summary>
            public bool Overlaps(Rect rect)
            {
                return Overlaps(rect.x, rect.y, rect.width, rect.height);
            }
            /// <summary>
            /// 是否与此Rect相交
            /// </summary>
            public bool Overlaps(float x1, float y1, float w1, float h1)
            {
                // Only strict gaps reject, so rectangles that merely touch along an edge or corner
                // still count as overlapping.
                var xMax = x + w;
                var yMax = y + h;
                var x1Max = x1 + w1;
                var y1Max = y1 + h1;

                //       |------|
                // |----|
                if (x1 > xMax)
                    return false;
                //|------|
                //      |-----|---|
                if (x1Max < x)
                    return false;
                //|-----|
                //      |----|
                if (y1 > yMax)
                    return false;
                //    |-----|
                //|-----|
                if (y1Max < y)
                    return false;
                return true;
            }
            public float GetArea()
            {
                return w * h;
            }
        }

        /// <summary>
        /// Each slot is a 4-bit mask of which of the four cells around this corner have that slot's
        /// type: bit 1 for the cell at (x, y), 2 for (x-1, y), 4 for (x, y-1) and 8 for (x-1, y-1).
        /// </summary>
        public class Tile
        {
            public byte[] values;
            public Tile()
            {
                values = new byte[BidMax];
            }
            /// <summary>
            /// 是否有水
            /// </summary>
            public bool water
            {
                get
                {
                    // Reads only slots 0 and 7; any nonzero bit in either means at least one
                    // adjacent cell of those types.
                    return values[0] > 0 || values[7] > 0;
                }
            }
            public bool water1
            {
                get
                {
                    // True when slot 0 or slot 7 holds a single bit, meaning exactly one of the
                    // four surrounding cells has that type.
                    return values[0] == 1 || values[0] == 2 || values[0] == 4 || values[0] == 8 ||
                        values[7] == 1 || values[7] == 2 || values[7] == 4 || values[7] == 8;
                }
            }
            public bool water4
            {
                get
                {
                    // True when slot 0 or 7 equals 15, meaning all four surrounding cells share
                    // the type. Border corners are forced to 15 for slot 0 in CreateTiles.
                    return values[0] == tileMax || values[7] == tileMax;
                }
            }
        }
        /// <summary>
        /// Every corner tile is allocated first. This is needed because each cell writes into four
        /// corners, including the extra row and column past the cell map.
        /// </summary>
        private Tile[,] CreateTiles(GraphTile gt)
        {
            Tile[,] tiles = new Tile[width, height];
            for (int w = 0; w < width; w++)
            {
                for (int h = 0; h < height; h++)
                {
                    tiles[w, h] = new Tile();
                }
            }
            byte index;
            for (int x = 0; x < gt.width; x++)
            {
                for (int y = 0; y < gt.height; y++)
                {
                    index = (byte)(gt.map[x, y] - 1);

                    // Each cell adds its bit to the four corners around it. For example, cell
                    // (3,5) of type 1 adds 1 to corner (3,5), 2 to (4,5), 4 to (3,6) and 8 to
                    // (4,6). Different cells add different bits to a corner, so a slot never
                    // exceeds 15.
                    tiles[x + 0, y + 0].values[index] += 1;
                    tiles[x + 1, y + 0].values[index] += 2;
                    tiles[x + 0, y + 1].values[index] += 4;
                    tiles[x + 1, y + 1].values[index] += 8;
                }
            }

            int _width = width - 1;
            int _height = height - 1;
            //最上最下
            for (int w = 0; w <= _width; w++)
            {
                // Border corners touch only one or two cells, so their masks can never reach 15.
                // Any nonzero slot 0 on the border is raised to full, so slot-0 areas read as
                // complete up to the map edge. Other slots are left as counted.
                if (tiles[w, 0].values[0] != 0)
                    tiles[w, 0].values[0] = (byte)tileMax;
                if (tiles[w, _height].values[0] != 0)
                    tiles[w, _height].values[0] = (byte)tileMax;
            }
            //最左最右
            for (int h = 0; h <= _height; h++)
            {
                if (tiles[0, h].values[0] != 0)
                    tiles[0, h].values[0] = (byte)tileMax;
                if (tiles[_width, h].values[0] != 0)
                    tiles[_width, h].values[0] = (byte)tileMax;
            }
            return tiles;
        }

        private Texture2D tileDataTexture;
        /// <summary>
        /// Built on first read and cached; later changes to tiles are not reflected unless the
        /// cached texture is cleared.
        /// </summary>
        public Texture2D tileDataTex
        {
            get
            {
                if (tileDataTexture == null)
                {
                    tileDataTexture = CreateTileDataTexture();
                }
                return tileDataTexture;
            }
        }
        /// <summary>
        /// One w-by-h band is stacked per slot 1..6, giving a texture h * 6 tall; slots 0 and 7 are
        /// not stored. Band i starts at row i * h, and each pixel's alpha is the slot value over
        /// 15. Point filtering keeps neighbouring corner values from blending when sampled.
        /// </summary>
        private Texture2D CreateTileDataTexture()
        {
            int w = tiles.GetLength(0);
            int h = tiles.GetLength(1);
            Texture2D texture = new Texture2D(w, h * (BidMax - 2), TextureFormat.Alpha8, false);
            texture.filterMode = FilterMode.Point;

            Color col = new Color();
            int _h = 0;
            int index;
            for (int i = 0; i < (BidMax - 2); i++)
            {
                index = i + 1;
                for (int x = 0; x < w; x++)
                {
                    for (int y = 0; y < h; y++)
                    {
                        col.a = tiles[x, y].values[index] / tileMax;
                        texture.SetPixel(x, y + _h, col);
                    }
                }
                _h += h;
            }
            texture.Apply();
            return texture;
        }
        /// <summary>
        /// uv is expected in [0,1]. Only the exact upper bound is clamped, so with width 65 uv.x =
        /// 1 gives 65, which becomes 64, the last corner.
        /// </summary>
        internal bool HasWater(Vector2 uv)
        {
            int x = Mathf.FloorToInt(uv.x * width);
            int y = Mathf.FloorToInt(uv.y * height);
            if (x == width)
                x = width - 1;
            if (y == height)
                y = height - 1;
            return tiles[x, y].water;
        }
        /// <summary>
        /// Same uv-to-corner mapping and clamping as HasWater, returned as a float vector instead
        /// of a tile lookup.
        /// </summary>
        internal Vector2 GetXY(Vector2 uv)
        {
            Vector2 xy = Vector2.zero;
            xy.x = Mathf.FloorToInt(uv.x * width);
            xy.y = Mathf.FloorToInt(uv.y * height);
            if (xy.x == width)
                xy.x = width - 1;
            if (xy.y == height)
                xy.y = height - 1;
            return xy;
        }

        /// <summary>
        /// Same corner lookup as HasWater, but it asks whether slot 0 or 7 is fully covered rather
        /// than merely touched.
        /// </summary>
        internal bool FullWater(Vector2 uv)
        {
            int x = Mathf.FloorToInt(uv.x * width);
            int y = Mathf.FloorToInt(uv.y * height);
            if (x == width)
                x = width - 1;
            if (y == height)
                y = height - 1;
            return tiles[x, y].water4;
        }
        /// <summary>
        /// Writes each pixel's alpha back as a two-digit 0..15 value, top row first. A blank line
        /// is added whenever y is a multiple of the tile height, which separates the stacked slot
        /// bands of the tile data texture.
        /// </summary>
        private void DrawTileTexturePreview(Texture2D texture2D)
        {
            string str = string.Empty;
            for (int y = texture2D.height - 1; y >= 0; y--)
            {
                for (int x = 0; x < texture2D.width; x++)
                {
                    str += Mathf.RoundToInt(texture2D.GetPixel(x, y).a * tileMax).ToString("D2") + ",";
                }
                str += "\n";
                if (y % this.height == 0)
                {
                    str += "\n";
                }
            }
            LuaFramework.IOUtils.SaveTxt(Application.dataPath + "/TileTexturePreview.txt", str);
        }

        private Texture2D pLineDataTexture;
        public Texture2D pLineDataTex
        {
            get
            {
                if (pLineDataTexture == null)
                {
                    pLineDataTexture = CreatePLineDataTexture();
                }
                return pLineDataTexture;
            }
        }
        public const int PLineWidth = 4;
        public const float PLineAlphaPct = 0.75f;
        /// <summary>
        /// Draws borders between neighbouring centers whose province ids differ, skipping water
        /// edges. The texture is 10 pixels larger than the graph, and points are shifted by 5 so
        /// lines near the map edge are not clipped.
        /// </summary>
        private Texture2D CreatePLineDataTexture()
        {
            float time = Time.realtimeSinceStartup;
            float offset = 5f;

            Texture2D tex = new Texture2D(graph.width + 10, graph.height + 10, TextureFormat.Alpha8, false);
            tex.FillRect(new Color(0, 0, 0, 0));

            List<Vector2[]> roads = new List<Vector2[]>();
            List<Vector2> roadPt;

            // Starts at index 1, so edge 0 is never drawn. Edges without a d0 or without a noisy
            // line are skipped.
            for (int i = 1; i < graph.edges.Count; i++)
            {
                if (graph.edges[i].d0 == null)
                    continue;
                if (graph.edges[i].d0.provinceId == graph.edges[i].d1.provinceId)
                    continue;
                if (graph.edges[i].Water)
                    continue;

                roadPt = graph.edgesNoisy.GetEdgeLinePt(graph.edges[i]);
                if (roadPt == null)
                    continue;
                for (int j = 0; j < roadPt.Count - 1; j++)
                {
                    roads.Add(new Vector2[2] { roadPt[j], roadPt[j + 1] });
                }
            }
            foreach (Vector2[] r in roads)
            {
                // Each polyline segment is drawn as a band, with a disc at both ends. The band is
                // not extended past its endpoints, so the discs round off the joints between
                // segments.
                DrawAlphaLine(tex, r[0].x + offset, r[0].y + offset, r[1].x + offset, r[1].y + offset, Color.black, PLineWidth, PLineAlphaPct);
                DrawAlphaLine2(tex, r[0].x + offset, r[0].y + offset, PLineWidth * 0.5f, Color.black, PLineAlphaPct);
                DrawAlphaLine2(tex, r[1].x + offset, r[1].y + offset, PLineWidth * 0.5f, Color.black, PLineAlphaPct);
            }
            tex.Apply();
            Debug.Log(string.Format("创建PLine贴图花费时间:{0}", Time.realtimeSinceStartup - time));
            return tex;
        }

        /// <summary>
        /// Outline segments per center, indexed by center id. Slot 0 and water centers stay null,
        /// and DrawCLine treats null as nothing to draw.
        /// </summary>
        private List<Vector2[]>[] cLineDatas;
        /// <summary>
        /// Needs cLineDatas, which is only created through cLineDataTex, so that property must be
        /// read first. Passing apply = false lets callers paint several centers and upload once.
        /// </summary>
        public void DrawCLine(int cid, Color color, bool apply = true)
        {
            if (cLineDatas[cid] == null)
                return;
            Vector2[] pt;
            for (int i = 0; i < cLineDatas[cid].Count; i++)
            {
                pt = cLineDatas[cid][i];
                DrawAlphaLine(cLineDataTexture, pt[0].x, pt[0].y, pt[1].x, pt[1].y, color, CLineWidth, CLineAlphaPct);
                DrawAlphaLine2(cLineDataTexture, pt[0].x, pt[0].y, CLineWidth * 0.5f, color, CLineAlphaPct);
                DrawAlphaLine2(cLineDataTexture, pt[1].x, pt[1].y, CLineWidth * 0.5f, color, CLineAlphaPct);
            }
            if (apply)
                cLineDataTexture.Apply();
        }
        public const int CLineWidth = 3;
        public const float CLineAlphaPct = 0.75f;
        private Texture2D cLineDataTexture;
        public Texture2D cLineDataTex
        {
            get
            {
                if (cLineDataTexture == null)
                {
                    CreateCLineDataTexture();
                }
                return cLineDataTexture;
            }
        }
        /// <summary>
        /// The texture starts fully transparent; outlines appear only when DrawCLine paints them.
        /// RGBA32 is used here, unlike the Alpha8 textures, because each center can be drawn in its
        /// own color.
        /// </summary>
        private void CreateCLineDataTexture()
        {
            CreateClineDatas();

            float time = Time.realtimeSinceStartup;
            //读取CLine数据
            cLineDataTexture = new Texture2D(graph.width + 10, graph.height + 10, TextureFormat.RGBA32, false);
            cLineDataTexture.FillRect(new Color(0, 0, 0, 0));
            cLineDataTexture.Apply();
            Debug.Log(string.Format("创建CLine贴图花费时间:{0}", Time.realtimeSinceStartup - time));
        }
        private void CreateClineDatas()
        {
            // Guard so the per-center data is computed once even if the texture is rebuilt.
            if (cLineDatas != null)
                return;
            cLineDatas = new List<Vector2[]>[graph.centers.Count];
            float time = Time.realtimeSinceStartup;
            float offset = 5f;

            for (int i = 1; i < graph.centers.Count; i++)
            {
                cLineDatas[i] = CreateClineData(graph.centers[i], CLineWidth, offset);
            }
            Debug.Log(string.Format("创建CLine数据花费时间:{0}", Time.realtimeSinceStartup - time));
        }
        /// <summary>
        /// Each non-water edge's noisy polyline is pulled toward the center's rect center, so the
        /// outline sits inside the center instead of on the shared border. For example, with a
        /// 100-wide rect and line width 3, pct1 = (100 - 3.9) / 100 = 0.961. A point 50 right of
        /// center moves to 48.05 right, then 5 is added to match the padded texture.
        /// </summary>
        private List<Vector2[]> CreateClineData(Center center, float lineWidth, float offset)
        {
            if (center.water)
                return null;
            List<Vector2[]> pts = new List<Vector2[]>();
            Vector2[] pt;
            Rect rect = center.GetRect();
            float pct1 = (rect.width - lineWidth * 1.3f) / rect.width;
            float pct2 = (rect.height - lineWidth * 1.3f) / rect.height;
            for (int j = 0; j < center.edges.Count; j++)
            {
                if (center.edges[j].Water)
                    continue;
                // ToArray gives a new array, so the shrinking below does not write into the list
                // that GetEdgeLinePt returned.
                pt = graph.edgesNoisy.GetEdgeLinePt(center.edges[j]).ToArray();
                for (int k = 0; k < pt.Length; k++)
                {
                    pt[k].x -= rect.center.x;
                    pt[k].y -= rect.center.y;
                    pt[k].x *= pct1;
                    pt[k].y *= pct2;
                    pt[k].x += rect.center.x + offset;
                    pt[k].y += rect.center.y + offset;
                }
                for (int k = 0; k < pt.Length - 1; k++)
                {
                    pts.Add(new Vector2[2] { pt[k], pt[k + 1] });
                }
            }
            return pts;

        }

        private Texture2D roadDataTexture;
        public Texture2D roadDataTex
        {
            get
            {
                if (roadDataTexture == null)
                {
                    roadDataTexture = CreateRoadDataTexture();
                }
                return roadDataTexture;
            }
        }
        public const int RoadWidth = 4;
        public const float RoadAlphaPct = 0.75f;
        /// <summary>
        /// Road edges are drawn solid unless water is involved, in which case part or all of the
        /// road is drawn dashed. Edges missing either vertex or either center are skipped.
        /// </summary>
        private Texture2D CreateRoadDataTexture()
        {
            float time = Time.realtimeSinceStartup;
            float offset = 5f;

            Texture2D tex = new Texture2D(graph.width + 10, graph.height + 10, TextureFormat.Alpha8, false);
            tex.FillRect(new Color(0, 0, 0, 0));


            List<Vector2[]> roads = new List<Vector2[]>();
            List<Vector2[]> roadsBreak = new List<Vector2[]>();
            List<Vector2> roadPt;

            foreach (var r in graph.edges)
            {
                if (r == null)
                    continue;
                if (!r.hasRoad)
                    continue;
                if (r.v0 == null)
                    continue;
                if (r.v1 == null)
                    continue;
                if (r.d0 == null)
                    continue;
                if (r.d1 == null)
                    continue;

                // With Water2, the whole straight span between the two centers is dashed. With
                // Water1, the half from the water-side center to the edge midpoint is dashed and
                // the other half solid. Otherwise the noisy road polyline is drawn solid.
                if (r.Water2)
                {
                    roadsBreak.Add(new Vector2[2] { r.d0.point, r.d1.point });
                }
                else if (r.Water1)
                {
                    if (r.d0.water)
                    {
                        roadsBreak.Add(new Vector2[2] { r.d0.point, r.midpoint });
                        roads.Add(new Vector2[2] { r.d1.point, r.midpoint });
                    }
                    else
                    {
                        roadsBreak.Add(new Vector2[2] { r.d1.point, r.midpoint });
                        roads.Add(new Vector2[2] { r.d0.point, r.midpoint });
                    }
                }
                else
                {
                    roadPt = graph.roadsNoisy.GetRoadLine(r);
                    for (int i = 0; i < roadPt.Count - 1; i++)
                    {
                        roads.Add(new Vector2[2] { roadPt[i], roadPt[i + 1] });
                    }
                }
            }
            int count = roads.Count;
            for (int i = 0; i < count; i++)
            {
                DrawAlphaLine(tex, roads[i][0].x + offset, roads[i][0].y + offset, roads[i][1].x + offset,
                    roads[i][1].y + offset, Color.black, RoadWidth, RoadAlphaPct);
                DrawAlphaLine2(tex, roads[i][0].x + offset, roads[i][0].y + offset, RoadWidth * 0.5f, Color.black, RoadAlphaPct);
                DrawAlphaLine2(tex, roads[i][1].x + offset, roads[i][1].y + offset, RoadWidth * 0.5f, Color.black, RoadAlphaPct);
            }
            for (int i = 0; i < roadsBreak.Count; i++)
            {
                // Dashed spans use a dash length of 5 pixels, and their endpoints are truncated to
                // whole pixels. Unlike solid roads, they get no end discs.
                DrawAlphaLine(tex, (int)(roadsBreak[i][0].x + offset), (int)(roadsBreak[i][0].y + offset), (int)(roadsBreak[i][1].x + offset),
                    (int)(roadsBreak[i][1].y + offset), Color.black, RoadWidth, RoadAlphaPct, 5);
            }
            Debug.Log(string.Format("道路数据生成进度:{0}", "100%"));
            tex.Apply();
            Debug.Log(string.Format("创建道路贴图花费时间:{0}", Time.realtimeSinceStartup - time));
            return tex;
        }

        /// <summary>
        /// Same rasterizer as the Color overload below, except the color is given as separate
        /// channels and passed to a SetPixel overload that takes them.
        /// </summary>
        private void DrawAlphaLine(Texture2D tex, float x0, float y0, float x1, float y1, float cr, float cg, float cb, float lineWidth, float alphaPct, float brokenLen = 0)
        {
            float w = lineWidth * 0.5f;
            float _wp = w * alphaPct;
            float _w = w - _wp;

            float x0_, y0_, x1_, y1_;
            if (x0 > x1)
            {
                x0_ = x1;
                x1_ = x0;
            }
            else
            {
                x0_ = x0;
                x1_ = x1;
            }
            if (y0 > y1)
            {
                y0_ = y1;
                y1_ = y0;
            }
            else
            {
                y0_ = y0;
                y1_ = y1;
            }
            if (x1_ - x0_ > y1_ - y0_)
            {
                y0_ -= w;
                y1_ += w;
            }
            else
            {
                x0_ -= w;
                x1_ += w;
            }

            bool reverse = false;
            if (brokenLen > 0)
            {
                reverse = Mathf.Abs((x1_ - x0_)) > Mathf.Abs((y1_ - y0_));
            }

            float A = y1 - y0;
            float B = x0 - x1;
            float C = x1 * y0 - x0 * y1;
            float r = Mathf.Sqrt(Mathf.Pow(A, 2) + Mathf.Pow(B, 2));
            float d;

            for (int x = (int)x0_; x <= x1_; x++)
            {
                for (int y = (int)y0_; y <= y1_; y++)
                {
                    d = Mathf.Abs(A * x + B * y + C) / r;
                    if (w > d)
                    {
                        float pct;
                        if (d <= _w)
                            pct = 1f;
                        else
                        {
                            pct = 1f - (d - _w) / _wp;
                        }
                        if (brokenLen == 0)
                            tex.SetPixel(x, y, cr, cg, cb, pct);
                        else
                        {
                            if (reverse)
                            {
                                if ((int)(x / brokenLen) % 2 == 0)
                                    tex.SetPixel(x, y, cr, cg, cb, pct);
                            }
                            else
                            {
                                if ((int)(y / brokenLen) % 2 == 0)
                                    tex.SetPixel(x, y, cr, cg, cb, pct);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The pixel loop covers the segment's bounding box, widened by half the line width across
        /// the line's main direction. Each pixel's alpha comes from its perpendicular distance to
        /// the infinite line A*x + B*y + C = 0. Pixels within _w get full alpha, and alpha falls
        /// linearly to 0 at w. With lineWidth 4 and alphaPct 0.75: w = 2, _wp = 1.5, _w = 0.5, so d
        /// = 1.25 gives alpha 0.5. Existing pixels are overwritten rather than blended.
        /// </summary>
        private void DrawAlphaLine(Texture2D tex, float x0, float y0, float x1, float y1, Color col, float lineWidth, float alphaPct, float brokenLen = 0)
        {
            float w = lineWidth * 0.5f;
            float _wp = w * alphaPct;
            float _w = w - _wp;

            float x0_, y0_, x1_, y1_;
            if (x0 > x1)
            {
                x0_ = x1;
                x1_ = x0;
            }
            else
            {
                x0_ = x0;
                x1_ = x1;
            }
            if (y0 > y1)
            {
                y0_ = y1;
                y1_ = y0;
            }
            else
            {
                y0_ = y0;
                y1_ = y1;
            }
            // Only the cross axis is widened; the box is not extended along the line, which is why
            // callers add end discs.
            if (x1_ - x0_ > y1_ - y0_)
            {
                y0_ -= w;
                y1_ += w;
            }
            else
            {
                x0_ -= w;
                x1_ += w;
            }

            // Dashes run along x for mostly horizontal lines and along y otherwise. With brokenLen
            // 5, coordinates 0-4 are drawn, 5-9 skipped, 10-14 drawn, and so on.
            bool reverse = false;
            if (brokenLen > 0)
            {
                reverse = Mathf.Abs((x1_ - x0_)) > Mathf.Abs((y1_ - y0_));
            }

            float A = y1 - y0;
            float B = x0 - x1;
            float C = x1 * y0 - x0 * y1;
            float r = Mathf.Sqrt(Mathf.Pow(A, 2) + Mathf.Pow(B, 2));
            float d;

            for (int x = (int)x0_; x <= x1_; x++)
            {
                for (int y = (int)y0_; y <= y1_; y++)
                {
                    d = Mathf.Abs(A * x + B * y + C) / r;
                    if (w > d)
                    {
                        if (d <= _w)
                            col.a = 1f;
                        else
                        {
                            col.a = 1f - (d - _w) / _wp;
                        }
                        if (brokenLen == 0)
                            tex.SetPixel(x, y, col);
                        else
                        {
                            if (reverse)
                            {
                                if ((int)(x / brokenLen) % 2 == 0)
                                    tex.SetPixel(x, y, col);
                            }
                            else
                            {
                                if ((int)(y / brokenLen) % 2 == 0)
                                    tex.SetPixel(x, y, col);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 画圆（圆心，半径）抗噪
        /// </summary>
        private void DrawAlphaLine2(Texture2D texture, float x, float y, float r, Color col, float alphaPct)
        {
            if (r < 1)
                return;
            float x0 = x - r;
            float y0 = y - r;
            float x1 = x + r;
            float y1 = y + r;

            float _rp = r * alphaPct;
            float _r = r - _rp;

            float p;
            float d;
            for (int _x = (int)x0; _x <= x1; _x++)
            {
                for (int _y = (int)y0; _y <= y1; _y++)
                {
                    d = Mathf.Sqrt(Mathf.Pow((x - _x), 2) + Mathf.Pow((y - _y), 2));
                    if (r > d)
                    {
                        if (d < _r)
                            p = 1f;
                        else
                        {
                            p = 1f - (d - _r) / _rp;
                        }
                        col.a = p;

                        float a = texture.GetPixel(_x, _y).a;
                        if (a > col.a)
                            col.a = a;

                        texture.SetPixel(_x, _y, col);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the whole texture with a translucent blue, then paints each land center's noisy
        /// outline polygon in dark gray, skipping water and mountain centers. All points are
        /// multiplied by scale. The local width and height hide the fields of the same name.
        /// </summary>
        public Texture2D DrawMiniMap(float scale)
        {
            int width = Mathf.RoundToInt(graph.width * scale);
            int height = Mathf.RoundToInt(graph.height * scale);
            Texture2D texture = new Texture2D(width, height, TextureFormat.RGBA32, false);
            texture.FillRect(
                new Rect(0, 0, width, height),
                new Color(59f / 255, 148f / 255, 231f / 255, 0.8f));

            List<Vector2> pt;
            for (int i = 1; i < graph.centers.Count; i++)
            {
                if (graph.centers[i].water || graph.centers[i].Mountain)
                    continue;
                pt = graph.edgesNoisy.GetCenterLinePt(graph.centers[i]);
                for (int j = 0; j < pt.Count; j++)
                {
                    pt[j] = new Vector2(pt[j].x * scale, pt[j].y * scale);
                }
                texture.FillPolygon(pt.ToArray(), new Color(45f / 255f, 45f / 255f, 45f / 255f, 0.8f), 0f);
            }
            texture.Apply();
            return texture;
        }
    }
}
