/*
 * Builds a 3D map under a root transform from a Graph3D model, with the work spread over frames by
 * coroutines. Create calls Init and then starts CreateStart. CreateStart first sums work units
 * from the Count methods into progressMax, then builds terrain, roads, province lines, rivers,
 * buildings and center objects in that order. Each AddProgress call raises a counter, and Update
 * passes that counter to the progress callback. When the main pass ends, complete fires and a lazy
 * pass adds sky objects and mountains; completeLazy then fires and the component removes itself.
 * Textures and prefabs are cached by name, and SetHeight drapes line meshes over mountain
 * heightmaps.
 */
using Rome.Map.MapModel;
using LuaFramework;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace Rome.Map.View
{
    /// <summary>
    /// 创建地图
    /// 配置地图顶点和UV
    /// 创建地形
    /// 建筑物 和 背景物体
    /// </summary>
    public class Map3DCreator : MonoBehaviour
    {
        /// <summary>
        /// Called from Update with (units done, units expected), at most once per frame and only
        /// when the count has changed.
        /// </summary>
        public LuaFramework.Delegates.NotifierIntInt progress;
        /// <summary>
        /// Fires when the main pass ends, before the lazy sky and mountain pass starts.
        /// </summary>
        public LuaFramework.Delegates.Notifier complete;
        /// <summary>
        /// Fires after the lazy pass, just before this component destroys itself.
        /// </summary>
        public LuaFramework.Delegates.Notifier completeLazy;

        /// <summary>
        /// Texture cache keyed by asset name inside the "PngMap" bundle, filled on demand by
        /// LoadTexture and dropped in OnDestroy.
        /// </summary>
        Dictionary<string, Texture> textures;
        /// <summary>
        /// Prefab cache keyed by asset path, shared by buildings, center objects and sky objects;
        /// each distinct path is loaded only once.
        /// </summary>
        Dictionary<string, GameObject> goCache;

        /// <summary>
        /// Model set by Init; every Count and Create method reads from it.
        /// </summary>
        public Graph3D graph3D;
        Graph graph;

        /// <summary>
        /// Indexed by center id, sized by the full center count; slot 0 and centers without a
        /// building stay null.
        /// </summary>
        public GameObject[] buildings;
        /// <summary>
        /// Created anew in CreateCenterObjects; holds the animators of center objects whose data
        /// has ani set.
        /// </summary>
        public List<CenterObjectAni> centerObjectAniList;
        /// <summary>
        /// Created in Init and filled during the lazy pass, so it stays empty until complete has
        /// fired.
        /// </summary>
        public List<SkyObjectAni> skyObjectAniList;


        /// <summary>
        /// Terrain material, built by CreateMapMaterial before DrawMesh assigns it to the terrain
        /// quad.
        /// </summary>
        Material mapMat;

        // 山材质
        Dictionary<int, Material> mountainMats = new Dictionary<int, Material>();

        /// <summary>
        /// 世界节点
        /// </summary>
        Transform root3D;

        /// <summary>
        /// 创建的节点所用的层
        /// </summary>
        int rootLayer;

        /// <summary>
        /// Looked up in Init, which loads the "PngMap" bundle through it; OnDestroy unloads that
        /// bundle.
        /// </summary>
        ResourceManager resMgr;

        /// <summary>
        /// Shared by roads, province lines and rivers. Each phase overwrites smooth, width and
        /// uvTiling before it builds meshes, so every line type must set all of them itself.
        /// </summary>
        CurveMesh2DBuilder curveMesh2DBuilder;


        // Graph3D
        void Init(Transform root3D, Graph3D g3d)
        {
            // Must run before any coroutine starts, because every later step reads these
            // references, caches and the builder.
            graph3D = g3d;
            this.root3D = root3D;
            rootLayer = root3D.gameObject.layer;
            this.graph = graph3D.graph;

            // 静态变量
            SkyObjectAni.mapW = g3d.width;
            SkyObjectAni.mapH = g3d.height;

            // Every LoadTexture call reads from the bundle loaded here, which stays loaded until
            // OnDestroy.
            resMgr = Facade.Instance.GetManager<ResourceManager>("ResourceManager");
            resMgr.LoadAB("PngMap", true, false);

            textures = new Dictionary<string, Texture>();
            goCache = new Dictionary<string, GameObject>();

            curveMesh2DBuilder = new CurveMesh2DBuilder();
            curveMesh2DBuilder.xz = true;

            // Created here rather than in its own phase, because sky objects are only added later
            // in the lazy pass.
            skyObjectAniList = new List<SkyObjectAni>();
        }

        protected void OnDestroy()
        {
            // OnDestroy also runs when LazyCreate ends with Destroy(this). Stopping coroutines
            // first keeps a running phase from reaching the caches that are set to null below.
            StopAllCoroutines();

            resMgr.UnloadAssetBundle("PngMap", false);
            textures = null;
            goCache = null;

            progress = null;
            complete = null;
            curveMesh2DBuilder = null;
        }


        /// <summary>
        /// The first request for a name loads it from the bundle and caches the result, whatever
        /// that result is, so each name is asked of the bundle at most once.
        /// </summary>
        public Texture LoadTexture(string name)
        {
            if (!textures.ContainsKey(name))
            {
                textures.Add(name, resMgr.LoadAsset<Texture>("PngMap", name, false, false, false));
            }
            return textures[name];
        }

        /// <summary>
        /// progressCrt counts finished units, progressTmp holds the last value Update reported, and
        /// progressMax is the total taken from the Count methods.
        /// </summary>
        int progressCrt;
        int progressTmp;
        int progressMax;

        /// <summary>
        /// Returns at once; the real work runs in coroutines on this component, and callers learn
        /// it has finished through complete and completeLazy.
        /// </summary>
        public void Create(Transform root3D, Graph3D g3d)
        {
            Init(root3D, g3d);
            StartCoroutine(CreateStart());

        }

        IEnumerator CreateStart()
        {

            progressCrt = 0;
            progressTmp = 0;
            progressMax = 0;

            // The Count methods must run before the Create coroutines because they fill roadLines,
            // provinceLines and builds, which those coroutines read. Rivers, sky objects and
            // mountains add nothing to progressMax. For a 100x50 map the terrain alone adds 5000 +
            // 3 = 5003 units.
            progressMax += CountMapTerrain();
            progressMax += CountRoadLines();
            progressMax += CountProvinceLines();
            progressMax += CountBuilds();
            progressMax += CountCenterObjects();
            yield return null;

            // t times the whole main pass; t2 is reset before each phase so each phase is logged
            // on its own.
            float t = Time.realtimeSinceStartup;

            float t2 = Time.realtimeSinceStartup;
            yield return StartCoroutine(CreateMapTerrain(graph3D));
            Debugger.LogWarning("创建地形花费时间:" + (Time.realtimeSinceStartup - t2));

            t2 = Time.realtimeSinceStartup;
            yield return StartCoroutine(CreateRoadLines());
            Debugger.LogWarning("创建道路花费时间:" + (Time.realtimeSinceStartup - t2));

            t2 = Time.realtimeSinceStartup;
            yield return StartCoroutine(CreateProvinceLines());
            Debugger.LogWarning("创建行省线花费时间:" + (Time.realtimeSinceStartup - t2));

            t2 = Time.realtimeSinceStartup;
            yield return StartCoroutine(CreateRivers());
            Debugger.LogWarning("创建行河流花费时间:" + (Time.realtimeSinceStartup - t2));

            t2 = Time.realtimeSinceStartup;
            yield return StartCoroutine(CreateBuilds(root3D, graph3D));
            Debugger.LogWarning("创建建筑花费时间:" + (Time.realtimeSinceStartup - t2));

            t2 = Time.realtimeSinceStartup;
            yield return StartCoroutine(CreateCenterObjects(root3D, graph3D));
            Debugger.LogWarning("创建地区元素花费时间:" + (Time.realtimeSinceStartup - t2));

            Debugger.LogWarning("创建地图花费时间:" + (Time.realtimeSinceStartup - t));

            OnComplete();
        }

        void AddProgress()
        {
            progressCrt++;
        }

        void Update()
        {
            // Several AddProgress calls made between two frames produce a single callback carrying
            // the latest count.
            if (progressTmp != progressCrt)
            {
                progressTmp = progressCrt;
                if (null != progress)
                {
                    progress(progressCrt, progressMax);
                }
            }
        }

        /// <summary>
        /// complete fires before the lazy pass starts, so listeners see the map before the
        /// mountains and sky objects exist.
        /// </summary>
        void OnComplete()
        {
            if (complete != null)
            {
                complete();
            }

            StartLazyCreate();
        }


        #region Mesh
        /// <summary>
        /// Adds a MeshFilter and a MeshRenderer to the given object, so it is called once for each
        /// freshly made GameObject. It fills the filter's mesh and returns the renderer so callers
        /// can register it, for example in a LOD.
        /// </summary>
        private MeshRenderer DrawMesh(
            GameObject gameObject,
            Vector3[] vertives,
            Vector2[] uvs,
            int[] triangles,
            Material material,
            bool receiveShadows,
            ShadowCastingMode shadowCastingMode
        )
        {
            Mesh mesh = gameObject.AddComponent<MeshFilter>().mesh;
            MeshRenderer meshRenderer = gameObject.AddComponent<MeshRenderer>();
            meshRenderer.material = material;

            // 阴影投射
            meshRenderer.shadowCastingMode = shadowCastingMode;
            // 阴影接收
            meshRenderer.receiveShadows = receiveShadows;

            mesh.Clear();
            // Indices switch to 32 bits once there are more than 65535 vertices. A 512x512
            // mountain grid has 263169 vertices and uses UInt32, while the 2x2-vertex terrain quad
            // stays at UInt16.
            mesh.indexFormat = vertives.Length > 65535 ? IndexFormat.UInt32 : IndexFormat.UInt16;
            mesh.vertices = vertives;
            mesh.uv = uvs;
            mesh.triangles = triangles;

            // Normals and bounds are computed after the triangles are set, because both depend on
            // the final vertices and faces.
            mesh.RecalculateNormals();
            mesh.RecalculateBounds();

            return meshRenderer;
        }
        #endregion


        #region 创建地形
        int CountMapTerrain()
        {
            return CountMapMaterial();
        }

        IEnumerator CreateMapTerrain(Graph3D graph3D)
        {

            // 地图大小
            float width = graph3D.width;
            float height = graph3D.height;


            // 网格的大小，一格1单位
            uint segmentX = 1;
            uint segmentY = 1;

            Vector2 size = new Vector2(width, height);
            Vector2 segment = new Vector2(segmentX, segmentY);

            GameObject terrain = new GameObject("terrain");
            terrain.isStatic = true;
            terrain.layer = rootLayer;
            terrain.transform.parent = root3D;

            Vector2[] uvs = CreateUV(segment);
            Vector3[] vertives = CreateMapVertives(graph3D, size, segment, uvs);
            int[] triangles = CreateTriangles(segment);
            // The material is built before DrawMesh because DrawMesh assigns mapMat. Building it
            // also makes biomeDataTex, which is where most of this phase's progress units come
            // from.
            yield return StartCoroutine(CreateMapMaterial(graph3D));

            DrawMesh(terrain, vertives, uvs, triangles, mapMat, true, ShadowCastingMode.Off);

            Debugger.LogWarning(string.Format("terrain.width={0},terrain.height={1},terrain.segmentX={2},terrain.segmentY={3},terrain.Triangles={4}," +
                "  graph3D.wdith={5},graph3D.height={6}," +
                "  graphTile.width={7},graphTile.width={8}",
                width, height, segmentX, segmentY, triangles.Length,
                graph3D.width, graph3D.height,
                graph3D.graphTile.width, graph3D.graphTile.height));
        }

        // 创建地图的顶点
        Vector3[] CreateMapVertives(Graph3D g3d, Vector2 size, Vector2 segment, Vector2[] uvs)
        {
            // Vertices are laid out row by row with x changing fastest, so index k =
            // y*(segment.x+1)+x. CreateUV and CreateTriangles use the same order. Every vertex
            // stays at height 0.
            var vertCount = Mathf.FloorToInt((segment.x + 1) * (segment.y + 1));

            float onceW = size.x / segment.x;
            float onceH = size.y / segment.y;

            int index = 0;
            float offsetX;
            float offsetZ;

            Vector3[] vertices = new Vector3[vertCount];
            Vector2 uv;
            Vector2 uv2;
            Vector2 ads;
            Vector2 ads2;

            float onceUV = 1f / segment.x;
            float onceUVH = 1f / segment.y;

            for (int y = 0; y < segment.y + 1; y++)
            {
                for (int x = 0; x < segment.x + 1; x++)
                {
                    offsetX = x * onceW;
                    offsetZ = y * onceH;

                    // 如果美术生成的uv也做了半像素偏移
                    uv = uvs[index];
                    uv.y = Mathf.Min(uv.y + onceUVH, 1);

                    uv2 = uvs[index];
                    uv2.y = Mathf.Max(uv2.y - onceUVH, 0);

                    ads = uvs[index];
                    ads.x = Mathf.Max(ads.x - onceUV, 0);

                    ads2 = uvs[index];
                    ads2.x = Mathf.Min(ads2.x + onceUV, 1);

                    vertices[index] = new Vector3(offsetX, 0, offsetZ);
                    index++;
                }
            }

            return vertices;
        }
        #endregion


        #region 地图材料球
        // 行省颜色
        int CountBiomeDataTex()
        {
            // One unit per tile, matching the AddProgress call made for each tile in
            // CreateBiomeDataTex.
            return graph3D.width * graph3D.height;
        }

        /// <summary>
        /// Shape atlas read by SetBiomeDataColor; shapeSize is a quarter of its width, so the atlas
        /// holds four shape cells per row.
        /// </summary>
        Texture2D shapeTex;
        int shapeSize;
        /// <summary>
        /// Pixels per tile edge in biomeDataTex.
        /// </summary>
        const int PSize = 10;

        /// <summary>
        /// 大小为 地图大小 * 10
        /// </summary>
        Texture2D biomeDataTex;

        IEnumerator CreateBiomeDataTex(Graph3D g3d)
        {

            shapeTex = LoadTexture("Shape") as Texture2D;
            shapeSize = shapeTex.width / 4;

            // The data texture is PSize times the map size; a 100x50 map gives a 1000x500 Alpha8
            // texture.
            int pW = g3d.width * PSize;
            int pH = g3d.height * PSize;

            biomeDataTex = new Texture2D(pW, pH, TextureFormat.Alpha8, false);
            biomeDataTex.filterMode = FilterMode.Bilinear;

            for (int x = 0; x < g3d.width; x++)
            {
                for (int y = 0; y < g3d.height; y++)
                {
                    // Each tile holds eight slots; a slot value above 0 is a shape id, and the
                    // slot index is written as alpha. Slots run in order, so where shapes overlap
                    // a later slot overwrites an earlier one.
                    for (int i = 0; i < 8; i++)
                    {
                        int tid = graph3D.tiles[x, y].values[i];
                        if (tid > 0)
                        {
                            SetBiomeDataColor(i, tid, x, y);
                        }
                    }
                    AddProgress();
                }

                // Yields once per map column, so each frame handles one column of height tiles.
                yield return null;
            }

            // The SetPixel writes reach the GPU only through this Apply, which runs once after
            // every tile has been written.
            biomeDataTex.Apply();
        }

        void SetBiomeDataColor(int bid, int tid, int x, int y)
        {
            // tid / 4 picks the atlas column and tid % 4 the row. For example, tid 6 gives tx = 1
            // and ty = 2, so sampling starts at (shapeSize, 2*shapeSize).
            int tx = tid / 4;
            int ty = tid % 4;
            int startX = tx * shapeSize;
            int startY = ty * shapeSize;
            int ox = x * PSize;
            int oy = y * PSize;

            Color c;
            for (int py = 0; py < PSize; py++)
            {
                for (int px = 0; px < PSize; px++)
                {
                    // Scales each of the 10x10 tile pixels into the shape cell. With shapeSize 64,
                    // px = 5 samples offset round(0.5*64) = 32; px stays below PSize, so the last
                    // sample is at 0.9 of the cell.
                    c = shapeTex.GetPixel(
                        startX + Mathf.RoundToInt((float)px / PSize * shapeSize),
                        startY + Mathf.RoundToInt((float)py / PSize * shapeSize)
                    );

                    // Only pixels whose shape sample has red above 0 are written, with alpha
                    // bid/8: slot 0 gives 0 and slot 7 gives 0.875. Pixels that no shape covers
                    // are never written here.
                    if (c.r > 0)
                    {
                        biomeDataTex.SetPixel(ox + px, oy + py, new Color(1, 1, 1, bid / 8f));
                    }
                }
            }
        }

        // 地图材料球
        int CountMapMaterial()
        {
            // The extra 3 matches the three AddProgress calls in CreateMapMaterial.
            return CountBiomeDataTex() + 3;
        }

        IEnumerator CreateMapMaterial(Graph3D g3d)
        {
            mapMat = new Material(Shader.Find("Custom/Map"));

            mapMat.SetFloat("_WIDTH", g3d.width);
            mapMat.SetFloat("_HEIGHT", g3d.height);

            mapMat.SetTexture("_BiomeTex", LoadTexture("Biome"));
            yield return null;
            AddProgress();

            mapMat.SetTexture("_BlendTex", LoadTexture("Blend"));
            AddProgress();


            // -------------------
            yield return StartCoroutine(CreateBiomeDataTex(g3d));
            // biomeDataTex is complete and applied here. The same texture object is later given to
            // every mountain material.
            mapMat.SetTexture("_BiomeDataTex", biomeDataTex);

            mapMat.SetTexture("_LandNormalTex", LoadTexture("LandNormal"));
            AddProgress();
        }
        #endregion


        #region 顶点坐标！UV生成
        // 创建纹理坐标、xz坐标相对地图模型图的左下角顶点坐标为起点，计算为0~1
        Vector2[] CreateUV(Vector2 segment)
        {
            // Covers the whole 0 to 1 UV square; used for the terrain quad.
            return CreateUV(segment, Vector2.zero, Vector2.one);
        }

        Vector2[] CreateUV(Vector2 segment, Vector2 start, Vector2 size)
        {
            // Produces (segment.x+1)*(segment.y+1) UVs in row order. For segment (2,1), start 0
            // and size 1 the UVs are (0,0), (0.5,0), (1,0), (0,1), (0.5,1), (1,1). Mountains pass
            // their footprint as a fraction of the map.
            var uvCount = Mathf.FloorToInt((segment.x + 1) * (segment.y + 1));
            Vector2[] uvs = new Vector2[uvCount];
            float onceU = size.x / segment.x;
            float onceV = size.y / segment.y;
            var index = 0;
            for (var y = 0; y < segment.y + 1; y++)
            {
                for (var x = 0; x < segment.x + 1; x++)
                {
                    uvs[index] = new Vector2(start.x + x * onceU, start.y + y * onceV);
                    index++;
                }
            }
            return uvs;
        }

        // 创建XZ平面上的顶点坐标
        Vector3[] CreateVertives(Vector2 size, Vector2 segment, Vector2 start, Texture2D hightMap, float hMax,
            bool heightReverseX, bool heightReverseY)
        {
            // Lays out the same grid in map units, starting at start. Heights come from the
            // heightmap when one is given, and otherwise stay at 0.
            int vertCount = Mathf.FloorToInt((segment.x + 1) * (segment.y + 1));

            float onceW = size.x / segment.x;
            float onceH = size.y / segment.y;

            // height需要翻转的话，需要重新计算uv
            int index = 0;
            int segY = (int)segment.y + 1;
            int segX = (int)segment.x + 1;

            float posX;
            float posZ;
            float posY;
            Vector2 mUv = Vector2.zero;
            posY = 0;

            Vector3[] vertices = new Vector3[vertCount];

            for (int y = 0; y < segY; y++)
            {
                for (int x = 0; x < segX; x++)
                {
                    posX = start.x + x * onceW;
                    posZ = start.y + y * onceH;

                    // The sample point is the vertex's grid fraction, flipped when a reverse flag
                    // is set. With segment.x 4, vertex x = 0 samples 0, or 1 when reversed.
                    if (null != hightMap)
                    {
                        if (heightReverseX)
                        {
                            mUv.x = (segment.x - x) / segment.x;
                        }
                        else
                        {
                            mUv.x = x / segment.x;
                        }

                        if (heightReverseY)
                        {
                            mUv.y = (segment.y - y) / segment.y;
                        }
                        else
                        {
                            mUv.y = y / segment.y;
                        }

                        posY = GetHeight(hightMap, mUv, hMax);
                    }

                    vertices[index] = new Vector3(posX, posY, posZ);
                    index++;
                }
            }

            return vertices;
        }

        // 获取高度，通过高度图
        static float GetHeight(Texture2D texture, Vector2 uv, float max)
        {
            // A null texture gives height 0.
            if (null != texture)
            {
                // Nearest-pixel lookup. Indices are clamped at the top edge to the last pixel.
                int x = Mathf.RoundToInt(texture.width * uv.x);
                int y = Mathf.RoundToInt(texture.height * uv.y);

                if (x > texture.width - 1)
                {
                    x = texture.width - 1;
                }

                if (y > texture.height - 1)
                {
                    y = texture.height - 1;
                }

                Color c = texture.GetPixel(x, y);
                // Turns the pixel to grey with weights that sum to 1, so white gives the full max
                // and mid grey 0.5 gives half of it. uv 1 rounds to width and is pulled back to
                // the last pixel above.
                float h = 0.3f * c.r + 0.59f * c.g + 0.11f * c.b;
                float th = max * h;
                return th;
            }

            return 0;
        }

        // 创建三角面
        int[] CreateTriangles(Vector2 segment)
        {
            // Each cell adds two triangles, (a, b+1, a+1) and (a, b, b+1), where a is the cell's
            // lower-left vertex and b the vertex one row above it. With segment.x 2, cell (0,0)
            // has t = 3, a = 0 and b = 3, giving (0,4,1) and (0,3,4).
            int triangCount = Mathf.FloorToInt((segment.x) * (segment.y) * 6);
            int[] triangles = new int[triangCount];

            uint index = 0;
            for (var tmpY = 0; tmpY < segment.y; tmpY++)
            {
                for (var tmpX = 0; tmpX < segment.x; tmpX++)
                {
                    var t = Mathf.FloorToInt(segment.x) + 1;
                    var a = tmpX + tmpY * t;
                    var b = tmpX + (tmpY + 1) * t;

                    triangles[index] = a;
                    triangles[index + 1] = b + 1;
                    triangles[index + 2] = a + 1;

                    triangles[index + 3] = a;
                    triangles[index + 4] = b;
                    triangles[index + 5] = b + 1;

                    index += 6;

                }
            }

            return triangles;
        }
        #endregion


        #region 高山
        /// <summary>
        /// Builds one mountain per frame. This runs in the lazy pass, after terrain has created
        /// biomeDataTex, which the mountain materials use.
        /// </summary>
        IEnumerator CreateMountainsLazy(Transform world3D, Graph3D g3d)
        {
            Transform mRoot = new GameObject("Mountains").transform;
            mRoot.gameObject.isStatic = true;

            mRoot.parent = world3D;
            mRoot.localPosition = Vector3.zero;
            mRoot.localScale = Vector3.one;

            for (int i = 0; i < g3d.mountains.Count; i++)
            {

                CreateMountainTerrain(mRoot, g3d, g3d.mountains[i]);
                yield return null;
            }

        }

        // 创建高山 地形
        void CreateMountainTerrain(Transform mRoot, Graph3D graph3D, Graph3D.Mountain mountain)
        {

            // Each mountain gets four LOD children. uvMult 8, 4, 2, 1 sets the grid density, and
            // the transition heights are 0.95, 0.85, 0.5 and 0.2. Only LOD0 casts and receives
            // shadows.
            GameObject mountainGO = new GameObject("Mountain_" + mountain.tId);
            mountainGO.isStatic = true;
            mountainGO.layer = rootLayer;
            mountainGO.transform.parent = mRoot;

            LODGroup g = mountainGO.AddComponent<LODGroup>();
            LOD[] lods = new LOD[4];

            for (int i = 0; i < 4; i++)
            {
                int uvMult;
                float screenRelativeTransitionHeight;
                bool receiveShadows;
                ShadowCastingMode shadowCastingMode;
                switch (i)
                {
                    case 0:
                        uvMult = 8;
                        screenRelativeTransitionHeight = 0.95f;
                        receiveShadows = true;
                        shadowCastingMode = ShadowCastingMode.On;
                        break;
                    case 1:
                        uvMult = 4;
                        screenRelativeTransitionHeight = 0.85f;
                        receiveShadows = false;
                        shadowCastingMode = ShadowCastingMode.Off;
                        break;
                    case 2:
                        uvMult = 2;
                        screenRelativeTransitionHeight = 0.5f;
                        receiveShadows = false;
                        shadowCastingMode = ShadowCastingMode.Off;
                        break;
                    default:
                        uvMult = 1;
                        screenRelativeTransitionHeight = 0.2f;
                        receiveShadows = false;
                        shadowCastingMode = ShadowCastingMode.Off;
                        break;
                }

                GameObject lodGO = new GameObject("LOD" + i);
                lodGO.isStatic = true;
                lodGO.layer = rootLayer;
                lodGO.SetParent(mountainGO.transform, Vector3.zero);

                Vector2 start = new Vector2(mountain.x, mountain.y);
                Vector2 size = new Vector2(mountain.w, mountain.h);
                // Each axis gets the hypotenuse of half the footprint and the mountain height,
                // times uvMult, rounded up. With w 10 and height 3 that is sqrt(25 + 9) ≈ 5.83,
                // giving 47 segments at LOD0 and 6 at LOD3.
                Vector2 segment = new Vector2(Mathf.CeilToInt(Mathf.Sqrt(mountain.w * mountain.w * 0.25f + mountain.height * mountain.height) * uvMult),
                        Mathf.CeilToInt(Mathf.Sqrt(mountain.h * mountain.h * 0.25f + mountain.height * mountain.height) * uvMult));

                // Capped at 512 segments per axis, which keeps the grid at 513*513 vertices or
                // fewer; DrawMesh uses 32-bit indices above 65535 vertices. A segment count of 1 is
                // raised to 2.
                if (segment.x > 512)
                {
                    segment.x = 512;
                }
                else if (segment.x == 1)
                {
                    segment.x = 2;
                }

                if (segment.y > 512)
                {
                    segment.y = 512;
                }
                else if (segment.y == 1)
                {
                    segment.y = 2;
                }

                // The UV rectangle is the footprint as a fraction of the map. A mountain at x 20
                // and w 10 on a 100-wide map gets U from 0.2 to 0.3, so it samples the shared map
                // textures where the terrain does.
                Vector2[] uvs = CreateUV(segment, new Vector2(start.x / graph3D.width, start.y / graph3D.height),
                    new Vector2(size.x / graph3D.width, size.y / graph3D.height));
                // Vertices are placed in map coordinates from (x, y), with heights from the
                // mountain's "MH_" heightmap scaled by mountain.height.
                Vector3[] vertices = CreateVertives(size, segment, start, LoadTexture("MH_" + mountain.hId) as Texture2D,
                    mountain.height, mountain.heightReverseX, mountain.heightReverseY);
                int[] triangles = CreateTriangles(segment);

                // 不同LOD 采用同一个材质？
                Material mountainMatTmp = CreateMountainMaterial(graph3D, mountain.tId);

                MeshRenderer meshRenderer = DrawMesh(lodGO, vertices, uvs, triangles, mountainMatTmp, receiveShadows, shadowCastingMode);
                lods[i] = new LOD(screenRelativeTransitionHeight, new Renderer[] { meshRenderer });
            }

            g.SetLODs(lods);
        }

        // 创建高山的材质
        Material CreateMountainMaterial(Graph3D g3d, int mountainTexId)
        {

            // The cache is filled just after creation, so later calls with the same id return the
            // same instance.
            if (mountainMats.ContainsKey(mountainTexId))
            {
                return mountainMats[mountainTexId];
            }

            Material mat = new Material(Shader.Find("Custom/Mountain"));
            mountainMats[mountainTexId] = mat;


            mat.SetFloat("_WIDTH", g3d.width);
            mat.SetFloat("_HEIGHT", g3d.height);

            mat.SetTexture("_BiomeTex", LoadTexture("Biome"));
            mat.SetTexture("_BlendTex", LoadTexture("Blend"));

            mat.SetTexture("_BiomeDataTex", biomeDataTex);

            // 山地近处地形材质
            mat.SetTexture("_LandNormalTex", LoadTexture("LandNormal"));
            mat.SetTexture("_MountainTex", LoadTexture("Mountain_" + mountainTexId));
            mat.SetTexture("_SnowTex", LoadTexture("Snow"));

            return mat;
        }
        #endregion


        #region 创建道路
        /// <summary>
        /// Filled by CountRoadLines and read by CreateRoadLines.
        /// </summary>
        List<Edge> roadLines;
        Material waterRoadLineMat;
        Material roadLineMaterial;
        Transform roadLineRoot;

        int CountRoadLines()
        {
            roadLines = new List<Edge>();

            // Index 0 is skipped here, as in the other Count loops; only edges with hasRoad are
            // collected.
            for (int i = 1; i < graph3D.graph.edges.Count; i++)
            {
                if (graph3D.graph.edges[i].hasRoad)
                {
                    roadLines.Add(graph3D.graph.edges[i]);
                }
            }

            return roadLines.Count;
        }

        IEnumerator CreateRoadLines()
        {

            curveMesh2DBuilder.smooth = 6;
            curveMesh2DBuilder.width = 0.1f;
            roadLineRoot = new GameObject("Roads").transform;
            roadLineRoot.SetParent(root3D, new Vector3(0, 0.01f, 0));
            roadLineRoot.gameObject.layer = rootLayer;
            roadLineRoot.gameObject.isStatic = true;

            roadLineMaterial = new Material(Shader.Find("Unlit/Transparent"));
            roadLineMaterial.mainTexture = LoadTexture("Road");

            waterRoadLineMat = new Material(Shader.Find("Unlit/Transparent"));
            waterRoadLineMat.mainTexture = LoadTexture("WaterRoad");

            for (int i = 0; i < roadLines.Count; i++)
            {
                CreateRoadLine(roadLines[i]);
                AddProgress();

                // Yields every 16 units of the shared counter, which carries over from earlier
                // phases. After 5003 terrain units, the first road yield comes after 13 roads.
                if (progressCrt % 16 == 0)
                {
                    yield return null;
                }
            }
        }

        void CreateRoadLine(Edge edge)
        {
            // With no road polyline the edge gets no object, but the caller still counts it for
            // progress.
            List<Vector2> pts = graph3D.graph.roadsNoisy.GetRoadLine(edge);
            if (pts == null)
            {
                return;
            }

            // 转换3D
            for (int j = 0; j < pts.Count; j++)
            {
                // Overwrites the entries of the returned list with converted points.
                pts[j] = Graph3D.V2_2to3(pts[j]);
            }

            GameObject roadLine = new GameObject(edge.id.ToString());
            roadLine.SetParent(roadLineRoot, Vector3.zero);
            roadLine.layer = rootLayer;
            roadLine.isStatic = true;

            MeshFilter meshFilter = roadLine.gameObject.AddComponent<MeshFilter>();

            curveMesh2DBuilder.width = 0.18f;
            // Tiling uses the straight distance between the endpoints, not the path length.
            // Endpoints 2 apart give 4 texture repeats.
            float len = Vector2.Distance(pts[0], pts[pts.Count - 1]);
            curveMesh2DBuilder.uvTiling = len / 0.5f;
            meshFilter.mesh = curveMesh2DBuilder.BuildMesh(pts);
            // Applied after the mesh is built, so road vertices follow mountain heights.
            SetHeight(meshFilter.mesh);
            MeshRenderer meshRenderer = roadLine.gameObject.AddComponent<MeshRenderer>();
            meshRenderer.shadowCastingMode = ShadowCastingMode.Off;
            meshRenderer.receiveShadows = true;

            // Water edges use the water road texture; all others use the land road texture.
            if (edge.Water)
            {
                meshRenderer.material = waterRoadLineMat;
            }
            else
            {
                meshRenderer.material = roadLineMaterial;
            }
        }
        #endregion


        #region 创建行省地区线
        /// <summary>
        /// Filled by CountProvinceLines and read by CreateProvinceLines.
        /// </summary>
        List<Edge> provinceLines;
        Material provinceLineMaterial;
        Transform provinceLineRoot;

        int CountProvinceLines()
        {
            provinceLines = new List<Edge>();


            // Keeps only land edges that have a d0 and divide two provinces.
            for (int i = 1; i < graph.edges.Count; i++)
            {
                if (graph.edges[i].d0 == null)
                {
                    continue;
                }

                if (graph.edges[i].d0.provinceId == graph.edges[i].d1.provinceId)
                {
                    // 相同不用绘制了
                    continue;
                }


                if (graph.edges[i].Water)
                {
                    // 水路不绘制
                    continue;
                }

                provinceLines.Add(graph.edges[i]);
            }


            return provinceLines.Count;
        }

        IEnumerator CreateProvinceLines()
        {

            curveMesh2DBuilder.smooth = 2;
            curveMesh2DBuilder.width = 0.15f;
            provinceLineRoot = new GameObject("ProvinceLines").transform;
            provinceLineRoot.SetParent(root3D, new Vector3(0, 0.1f, 0));
            provinceLineRoot.gameObject.layer = rootLayer;
            provinceLineRoot.gameObject.isStatic = true;

            provinceLineMaterial = new Material(Shader.Find("Unlit/Transparent"));
            provinceLineMaterial.mainTexture = LoadTexture("ProvinceLine");

            for (int i = 0; i < provinceLines.Count; i++)
            {
                CreateProvinceLine(provinceLines[i]);

                AddProgress();
                // Same shared-counter yield rule as roads: one frame per 16 units.
                if (progressCrt % 16 == 0)
                {
                    yield return null;
                }
            }
        }

        void CreateProvinceLine(Edge edge)
        {
            List<Vector2> pts = graph3D.graph.edgesNoisy.GetEdgeLinePt(edge);
            // 转换3D
            for (int j = 0; j < pts.Count; j++)
            {
                pts[j] = Graph3D.V2_2to3(pts[j]);
            }

            GameObject roadLine = new GameObject("pline");
            roadLine.SetParent(provinceLineRoot, Vector3.zero);
            roadLine.layer = rootLayer;
            roadLine.isStatic = true;

            MeshFilter meshFilter = roadLine.gameObject.AddComponent<MeshFilter>();

            // Tiling uses the endpoint distance divided by 0.5, as for roads.
            float len = Vector2.Distance(pts[0], pts[pts.Count - 1]);
            curveMesh2DBuilder.uvTiling = len / 0.5f;
            meshFilter.mesh = curveMesh2DBuilder.BuildMesh(pts);
            SetHeight(meshFilter.mesh);


            MeshRenderer meshRenderer = roadLine.gameObject.AddComponent<MeshRenderer>();
            meshRenderer.shadowCastingMode = ShadowCastingMode.Off;
            meshRenderer.receiveShadows = false;
            meshRenderer.material = provinceLineMaterial;
        }
        #endregion


        #region 河流
        Material riverMaterial;
        Transform riverRoot;

        IEnumerator CreateRivers()
        {

            // Width is set for each river in CreateRiver. All rivers are built in one frame,
            // because the only yield comes after the loop.
            curveMesh2DBuilder.smooth = 6;
            riverRoot = new GameObject("Rivers").transform;
            riverRoot.SetParent(root3D, Vector3.zero);
            riverRoot.gameObject.layer = rootLayer;
            riverRoot.gameObject.isStatic = true;

            riverMaterial = new Material(Shader.Find("Custom/River"));
            riverMaterial.SetTexture("_MainTex", LoadTexture("River"));
            riverMaterial.SetTexture("_MoveTex", LoadTexture("RiverWater"));
            riverMaterial.SetFloat("_Speed", 1);



            for (int i = 0; i < graph3D.rivers.Count; i++)
            {
                Graph3D.River river = graph3D.rivers[i];
                List<Vector2> pts = new List<Vector2>();
                float len = 0f;
                float tmpLen;
                Vector2 tmpV2;

                for (int j = 0; j < river.corners.Count; j++)
                {
                    // Corners become plane points. A corner is kept only if it lies at least 1.5
                    // from the last kept point, and len adds up the kept steps. Along a line at 0,
                    // 1 and 2.5, the point at 1 is dropped and len is 2.5.
                    tmpV2 = Graph3D.V2_2to3(graph3D.graph.corners[river.corners[j]].point);
                    if (pts.Count > 0)
                    {
                        tmpLen = Vector2.Distance(pts[pts.Count - 1], tmpV2);
                        if (tmpLen < 1.5f)// 两个点之间的距离很近
                        {

                        }
                        else
                        {
                            pts.Add(tmpV2);
                            len += tmpLen;
                        }
                    }
                    else
                    {
                        pts.Add(tmpV2);
                    }
                }

                CreateRiver(pts, len, river);

            }

            riverRoot.SetLocalPosY(0.02f);

            yield return null;
        }

        void CreateRiver(List<Vector2> pts, float len, Graph3D.River r)
        {
            // Rivers with lv 2 get width 1.8; all other levels get 1.
            if (r.lv == 2)
            {
                curveMesh2DBuilder.width = 1.8f;
            }
            else
            {
                curveMesh2DBuilder.width = 1f;
            }

            GameObject riverGO = new GameObject("river");
            riverGO.SetParent(riverRoot);
            riverGO.layer = rootLayer;
            riverGO.isStatic = true;

            MeshFilter meshFilter = riverGO.AddComponent<MeshFilter>();

            // Unlike roads, the tiling here uses the summed path length of the kept points, one
            // repeat per 15 units.
            curveMesh2DBuilder.uvTiling = len / 15f;
            meshFilter.mesh = curveMesh2DBuilder.BuildMesh(pts);
            SetHeight(meshFilter.mesh);

            MeshRenderer meshRenderer = riverGO.AddComponent<MeshRenderer>();
            meshRenderer.shadowCastingMode = ShadowCastingMode.Off;
            meshRenderer.receiveShadows = false;
            meshRenderer.material = riverMaterial;
        }
        #endregion


        #region 建筑物
        /// <summary>
        /// Filled by CountBuilds and read by CreateBuilds.
        /// </summary>
        List<Center> builds;

        int CountBuilds()
        {
            builds = new List<Center>();
            for (int i = 1; i < graph3D.graph.centers.Count; i++)
            {
                // Index 0 is skipped. Centers with lv 0 or the Mountain flag get no building.
                if (graph3D.graph.centers[i].lv == 0 || graph3D.graph.centers[i].Mountain)
                {
                    // 高山和海洋不用画
                    continue;
                }

                builds.Add(graph3D.graph.centers[i]);
            }

            return builds.Count;
        }

        IEnumerator CreateBuilds(Transform world3D, Graph3D g3d)
        {
            // graph的center数量包含我0，所以实际只有顶点数-1
            buildings = new GameObject[g3d.graph.centers.Count];

            Transform bRoot = new GameObject("Buildings").transform;
            bRoot.gameObject.isStatic = true;
            bRoot.parent = world3D;
            bRoot.localPosition = Vector3.zero;
            bRoot.localScale = Vector3.one;

            for (int i = 0; i < builds.Count; i++)
            {
                Center center = builds[i];

                int t;
                // t is the Desert enum value for desert centers and 0 for every other biome. The
                // prefab name joins t, lv and rId; for example, t 0, lv 2 and rId 3 give
                // "b_0_2_3".
                if (center.biome == Biome.Desert)
                {
                    t = (int)center.biome;
                }
                else
                {
                    t = 0;
                }

                // Per-center building data is looked up by center id.
                Rome.Map.MapModel.Graph3D.Building build = g3d.builds[center.id];
                string srcPath = string.Format("b_{0}_{1}_{2}", t, center.lv, build.rId);

                // The first use of a path loads it under that same name and yields a frame; later
                // uses only instantiate from the cache.
                if (!goCache.ContainsKey(srcPath))
                {
                    goCache.Add(srcPath,
                        resMgr.LoadAssetGO(srcPath, srcPath, false));
                    yield return null;
                }

                GameObject building = Instantiate<GameObject>(goCache[srcPath]);
                building.name = center.id.ToString();
                building.isStatic = true;
                building.layer = rootLayer;
                building.transform.parent = bRoot;
                building.transform.localPosition = Graph3D.V3_2to3(center.point);
                building.transform.localScale = new Vector3(build.scale, build.scale, build.scale);
                building.transform.localRotation = Quaternion.Euler(0, build.rotation, 0);
                // Stored by center id, matching the array's layout.
                buildings[center.id] = building;

                AddProgress();
                if (progressCrt % 16 == 0)
                {
                    yield return null;
                }
            }
        }
        #endregion


        #region 中心物体
        int CountCenterObjects()
        {
            return graph3D.centerObjects.Count;
        }

        IEnumerator CreateCenterObjects(Transform world3D, Graph3D g3d)
        {
            // Recreated on each run, so only this run's animators are listed.
            centerObjectAniList = new List<CenterObjectAni>();

            GameObject centerObjectsGO = new GameObject("CenterObjects");
            centerObjectsGO.isStatic = true;
            centerObjectsGO.layer = rootLayer;
            centerObjectsGO.transform.parent = world3D;

            List<Graph3D.CenterObject> dataList = g3d.centerObjects;
            for (int i = 0; i < dataList.Count; i++)
            {
                Graph3D.CenterObject data = dataList[i];
                string srcPath = "c_o_" + data.id;

                // Uses the same load-once rule as buildings, with a "c_o_" prefix.
                if (!goCache.ContainsKey(srcPath))
                {
                    goCache.Add(srcPath,
                        resMgr.LoadAssetGO(srcPath, srcPath, false));
                    yield return null;
                }

                GameObject centerObject = Instantiate<GameObject>(goCache[srcPath]);
                centerObject.isStatic = true;
                centerObject.layer = rootLayer;
                centerObject.transform.parent = centerObjectsGO.transform;
                centerObject.name = data.id.ToString();
                // Unlike buildings, the position is set in world space from the data's x, y and z.
                centerObject.transform.position = new Vector3(data.x, data.y, data.z);
                centerObject.transform.localScale = new Vector3(data.scale, data.scale, data.scale);


                // A zero aniSpeed marks a static model. Its first child gets an X rotation offset
                // by -90 plus the data rotations, so that child must exist; any nonzero speed
                // clears isStatic.
                if (data.aniSpeed == 0)
                {
                    centerObject.transform.GetChild(0).localRotation = Quaternion.Euler(-90 + data.rotationX, data.rotationY, 0);

                    // 动画系数为0的代表着不做动画模型
                    centerObject.isStatic = true;
                }
                else
                {
                    centerObject.isStatic = false;
                }

                // Independent of aniSpeed. The animator goes on the first child renderer's object.
                // Its space is a rectangle centered on (x, z): x 10, z 20 and size 4x2 give
                // Rect(8, 19, 4, 2).
                if (data.ani)
                {
                    CenterObjectAni ani = centerObject.GetComponentInChildren<Renderer>().gameObject.AddComponent<CenterObjectAni>();
                    ani.space = new Rect(data.x - data.sizeX * 0.5f, data.z - data.sizeZ * 0.5f, data.sizeX, data.sizeZ);
                    ani.speed = data.aniSpeed;
                    ani.idleTime = data.aniIdleTime;
                    centerObjectAniList.Add(ani);
                }

                AddProgress();
                // Center objects yield less often, once every 128 units.
                if (progressCrt % 128 == 0)
                {
                    yield return null;
                }
            }
        }
        #endregion


        #region 天空飞鸟
        /// <summary>
        /// Runs in the lazy pass and yields after every object, so sky objects appear one frame at
        /// a time.
        /// </summary>
        IEnumerator CreateSkyObjectsLazy(Transform world3D, Graph3D g3d)
        {
            GameObject canvas = new GameObject("SkyObjects");
            canvas.isStatic = true;
            canvas.transform.parent = world3D;

            List<Graph3D.SkyObject> dataList = g3d.skyObjects;
            foreach (Graph3D.SkyObject data in dataList)
            {
                string srcPath = "s_o_" + data.id;
                if (!goCache.ContainsKey(srcPath))
                {
                    goCache.Add(srcPath,
                        resMgr.LoadAssetGO(srcPath, srcPath, false));
                    yield return null;
                }

                GameObject skyObject = Instantiate<GameObject>(goCache[srcPath]);
                skyObject.transform.parent = canvas.transform;
                skyObject.layer = rootLayer;
                skyObject.name = data.id.ToString();
                // The map width and height are ints, so the integer Range is used: x and z are
                // whole numbers from 0 to width-1 and from 0 to height-1.
                skyObject.transform.position = new Vector3(UnityEngine.Random.Range(0, graph3D.width),
                    UnityEngine.Random.Range(data.yMin, data.yMax), UnityEngine.Random.Range(0, graph3D.height));
                skyObject.transform.localScale = new Vector3(data.scale, data.scale, data.scale);

                // The animator goes on the first child renderer's object and relies on the map
                // size set in SkyObjectAni's static fields by Init.
                SkyObjectAni ani = skyObject.GetComponentInChildren<Renderer>().gameObject.AddComponent<SkyObjectAni>();
                skyObjectAniList.Add(ani);
                ani.spaceYMax = data.yMax;
                ani.spaceYMin = data.yMin;
                ani.speed = data.speed;
                ani.turn = data.turn;
                yield return null;
            }
        }
        #endregion


        #region 高度
        internal void SetHeight(Mesh mesh)
        {
            // Mesh.vertices returns a copy, so the edited array has to be assigned back for the
            // new heights to take effect.
            var vertices = mesh.vertices;

            for (int i = 0; i < vertices.Length; i++)
            {
                vertices[i].y = GetHeight(vertices[i].x, vertices[i].z);
            }
            mesh.vertices = vertices;
        }

        internal float GetHeight(float x, float z)
        {
            return GetHeight(new Vector2(x, z));
        }

        internal float GetHeight(Vector2 v2)
        {
            // Heights are in map plane coordinates: the second component of v2 is the z of a mesh
            // vertex.
            List<Graph3D.Mountain> mains = new List<Graph3D.Mountain>();
            for (int i = 0; i < graph3D.mountains.Count; i++)
            {
                if (graph3D.mountains[i].Contains(v2))
                {
                    mains.Add(graph3D.mountains[i]);
                }
            }

            // Points outside every mountain stay at height 0.
            if (mains.Count == 0)
            {
                return 0;
            }

            float h = 0;

            Texture2D t2d;
            Graph3D.Mountain itemm;
            Vector2 mUV;

            for (int i = 0; i < mains.Count; i++)
            {
                itemm = mains[i];
                t2d = LoadTexture("MH_" + itemm.hId) as Texture2D;
                // The point is mapped into the mountain's own 0 to 1 space. With x 20 and w 10,
                // point x 25 maps to 0.5, and stays 0.5 when flipped.
                mUV = new Vector2((v2.x - itemm.x) / itemm.w, (v2.y - itemm.y) / itemm.h);

                if (itemm.heightReverseX)
                {
                    mUV.x = 1 - mUV.x;
                }

                if (itemm.heightReverseY)
                {
                    mUV.y = 1 - mUV.y;
                }

                // Where mountains overlap, the highest sample wins. A point inside two mountains
                // giving 1.2 and 2.0 gets 2.0.
                float tmpH = GetHeight(t2d, mUV, itemm.height);
                if (tmpH > h)
                {
                    h = tmpH;
                }
            }

            return h;
        }
        #endregion


        #region 延迟生成
        private void StartLazyCreate()
        {
            StartCoroutine(LazyCreate());
        }

        IEnumerator LazyCreate()
        {
            // 让前面的MB先消化掉
            yield return new WaitForSeconds(0.5f);

            // Sky objects are built before mountains, each phase timed separately.
            float t2 = Time.realtimeSinceStartup;
            yield return StartCoroutine(CreateSkyObjectsLazy(root3D, graph3D));
            Debugger.LogWarning("创建天空元素花费时间:" + (Time.realtimeSinceStartup - t2));

            t2 = Time.realtimeSinceStartup;
            yield return StartCoroutine(CreateMountainsLazy(root3D, graph3D));
            Debugger.LogWarning("创建高山花费时间:" + (Time.realtimeSinceStartup - t2));

            // completeLazy fires last. Destroy(this) then removes only this component, which
            // triggers OnDestroy; the objects built under root3D remain.
            if (completeLazy != null)
            {
                completeLazy();
            }

            // 所有事情都完成了，自杀吧
            Destroy(this);
        }
        #endregion
    }
}
