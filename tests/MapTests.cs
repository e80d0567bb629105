using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LuaFramework;
using Rome.Map.MapModel;
using Rome.Map.MapModel.Import;
using Rome.Map.View;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class MapTests
{
    // The game's side: import a map with Importer3D, read it through the wraps, build it with Map3DCreator.
    const string Script = @"
        function getCoreInstance() return { sendCommand = function() end, gc = function() end, finalize = function() end } end
        calls = {}
        function importMap(importer, id)
            importer.progress = function(crt, max) calls[#calls + 1] = crt .. '/' .. max end
            importer.complete = function() calls[#calls + 1] = 'complete' end
            importer:StartImport(id)
        end
        function buildMap(creator, root, g3d)
            creator.progress = function(crt, max) calls[#calls + 1] = crt .. '/' .. max end
            creator.complete = function() calls[#calls + 1] = 'complete' end
            creator.completeLazy = function() calls[#calls + 1] = 'lazy' end
            creator:Create(root, g3d)
        end
        function calls_() return table.concat(calls, ' ') end
        local function ids(list)
            local t = {}
            for i = 0, #list - 1 do t[#t + 1] = list[i] and list[i].id or 0 end
            return table.concat(t, ',')
        end
        function describe(importer)
            local g = importer.graph3D.graph
            local c, k, e, p = g.centers[2], g.corners[8], g.edges[6], g.provinces[1]
            return table.concat({ #g.centers - 1, #g.corners - 1, #g.edges - 1, tostring(c.biome), c:GetName(),
                ids(c.corners), ids(c.edges), ids(c.neighbors), k.downslope.id, k.watershed.id, ids(k.touches),
                tostring(e.hasRoad), e.roadD0, e.roadD1, e.d0.id, e.v1.id, p:GetName(), ids(p.centers),
                tostring(g.centers[1].water), g.centers[1]:GetName() }, ' ')
        end";

    static readonly string Sample = Path.Combine(AppContext.BaseDirectory, "Data", "StreamingAssets");

    static (LuaManager, Importer3D) ImportSample(TestScene scene)
    {
        Facade.Instance.GetManager<ResourceManager>("ResourceManager").SetBaseUrl(Sample);
        LuaManager lua = scene.StartLua(Script);
        Importer3D importer = new GameObject("Map").AddComponent<Importer3D>();
        lua.CallFunction("importMap", importer, 1);
        Assert.True(TestScene.FramesUntil(() => ((string)lua.CallFunction("calls_")[0]).EndsWith("complete")));
        return (lua, importer);
    }

    [Fact]
    public void LuaImportsTheSampleMapWithItsLinks()
    {
        using TestScene scene = new TestScene();
        (LuaManager lua, Importer3D importer) = ImportSample(scene);
        Assert.Equal("1535/10439 1623/10439 10343/10439 10375/10439 10439/10439 complete", lua.CallFunction("calls_")[0]);
        Assert.Equal("6 12 17 Flatland Velmora 2,3,7,6 1,2,6,9 1,3,5 7 6 3,6 true 2 5 2 7 Northmarch 2,3 true ",
            lua.CallFunction("describe", importer)[0]);
        Assert.Null(importer.GetComponent<Importer>());
    }

    [Fact]
    public void AGraphFileOfTheWrongLengthIsLoggedAsAnError()
    {
        using TestScene scene = new TestScene();
        byte[] g = ReadEntry("1.bytes"), tile = ReadEntry("1_tile.bytes");
        foreach (byte[] bytes in new[] { g.Concat(new byte[] { 0 }).ToArray(), g.Take(g.Length - 5).ToArray() })
        {
            Importer importer = new GameObject("Importer").AddComponent<Importer>();
            scene.log.Clear();
            importer.StartCoroutine(importer.StartDecode(bytes, tile));
            TestScene.Frames(5);
            Assert.Contains(scene.log, l => l.Contains(bytes.Length > g.Length ? "Import filed" : "ArgumentException"));
        }
    }

    static byte[] ReadEntry(string name)
    {
        using var zip = System.IO.Compression.ZipFile.OpenRead(Path.Combine(Sample, "map1.unity3d"));
        using var s = zip.GetEntry(name).Open();
        var ms = new MemoryStream();
        s.CopyTo(ms);
        return ms.ToArray();
    }

    [Fact]
    public void NoisyEdgesAndRoadsStayBetweenTheirEndPoints()
    {
        using TestScene scene = new TestScene();
        Graph graph = ImportSample(scene).Item2.graph3D.graph;
        int noisy = 0;
        foreach (Edge e in graph.edges.Skip(1))
        {
            List<Vector2> path = graph.edgesNoisy.GetEdgeLinePt(e);
            noisy += path.Count > 2 ? 1 : 0;
            AssertBetween(e.v0.point, e.v1.point, path, false);
        }
        Assert.Equal(6, noisy);
        AssertBetween(graph.edges[6].d0.point, graph.edges[6].d1.point, graph.roadsNoisy.GetRoadLine(graph.edges[6]), true);
    }

    // The path starts at a and ends at b, and every point lies across the segment from a to b
    // (when ordered, each further along than the one before).
    static void AssertBetween(Vector2 a, Vector2 b, List<Vector2> path, bool ordered)
    {
        Assert.True(path.First() == a && path.Last() == b);
        Vector2 ab = b - a;
        float last = -1;
        foreach (Vector2 p in path)
        {
            float t = ((p.x - a.x) * ab.x + (p.y - a.y) * ab.y) / (ab.x * ab.x + ab.y * ab.y);
            Assert.InRange(t, ordered ? last : 0f, 1f);
            last = t;
        }
    }

    [Fact]
    public void LuaBuildsTheSampleMap()
    {
        using TestScene scene = new TestScene();
        (LuaManager lua, Importer3D importer) = ImportSample(scene);
        GameObject world = new GameObject("World");
        Map3DCreator creator = importer.gameObject.AddComponent<Map3DCreator>();
        lua.CallFunction("buildMap", creator, world.transform, importer.graph3D);
        Assert.True(TestScene.FramesUntil(() => creator == null));

        Assert.EndsWith(" 9001/9001 complete lazy", (string)lua.CallFunction("calls_")[0]);
        int Meshes(string part) => world.transform.Find(part).GetComponentsInChildren<MeshFilter>().Count(f => f.mesh.triangles.Length > 0);
        Assert.Equal(new[] { 1, 1, 2, 1, 4 }, new[] { "terrain", "Roads", "ProvinceLines", "Rivers", "Mountains" }.Select(Meshes));
        Assert.Equal(new[] { "2", "3", "5", "6" }, world.transform.Find("Buildings").GetComponentsInChildren<Transform>().Skip(1).Select(t => t.name));
        Assert.Equal(Graph3D.V3_2to3(importer.graph3D.graph.centers[5].point), world.transform.Find("Buildings/5").localPosition);
    }

    [Fact]
    public void TouchesPanAndZoomTheCameraWithinItsClamps()
    {
        using TestScene scene = new TestScene();
        Graph3D g3d = ImportSample(scene).Item2.graph3D;
        ScreenUtils.Init();
        GameObject world = new GameObject("World");
        Camera camera = new GameObject("MapCamera").AddComponent<Camera>();
        camera.transform.parent = world.transform;
        camera.fieldOfView = 30;
        camera.transform.localRotation = Quaternion.Euler(35, 0, 0);
        Map3DCamera cam = new Map3DCamera(camera);
        cam.Load(world.transform, g3d);
        Map3DInput input = new Map3DInput(cam);
        input.Load(world.transform, g3d);
        Vector3 tapped = Vector3.zero;
        input.onClick = p => tapped = p;
        Transform t = camera.transform;
        Assert.Equal(15f, t.localPosition.y);

        // A long drag stops at the clamps; a tap finds the map point under the screen's middle.
        Gesture(world, new Vector2(-400, -300), Vector2.zero, 10);
        Assert.Equal(new Vector2(cam.maxX, cam.maxZ), new Vector2(t.localPosition.x, t.localPosition.z));
        Gesture(world, Vector2.zero, Vector2.zero, 0);
        Assert.InRange(tapped.z - t.localPosition.z, 10f, 40f);
        Assert.Equal(cam.maxX, tapped.x, 3);
        // Fingers moving apart zoom in down to the lowest height, together out up to the highest.
        Gesture(world, Vector2.zero, new Vector2(60, 0), 6);
        Assert.Equal((8f, 25f), (t.localPosition.y, t.localEulerAngles.x));
        Gesture(world, Vector2.zero, new Vector2(-70, 0), 6);
        Assert.Equal((60f, 45f), (t.localPosition.y, (float)Math.Round(t.localEulerAngles.x, 3)));
        Assert.InRange(t.localPosition.z, cam.minZ, cam.maxZ);
        input.Dispose();
    }

    // A press on the map's collider, then one finger (or two when spread is given) moving steps times.
    static void Gesture(GameObject world, Vector2 move, Vector2 spread, int steps)
    {
        EventTriggerListener.Get(world.transform.Find("Collider").gameObject).OnPointerDown(new PointerEventData());
        bool pinch = spread != Vector2.zero;
        Touch a = new Touch { position = new Vector2(640, 360), phase = TouchPhase.Began };
        Touch b = new Touch { position = new Vector2(1140, 360), phase = TouchPhase.Began };
        Input.SetTouches(a);
        Engine.RunFrame();
        if (pinch)
        {
            Input.SetTouches(a, b);
            Engine.RunFrame();
        }
        a.phase = b.phase = TouchPhase.Moved;
        for (int i = 0; i < steps; i++)
        {
            a.deltaPosition = move;
            b.position = new Vector2(b.position.x + spread.x, b.position.y);
            Input.SetTouches(pinch ? new[] { a, b } : new[] { a });
            Engine.RunFrame();
        }
        a.phase = b.phase = TouchPhase.Ended;
        Input.SetTouches(pinch ? new[] { a, b } : new[] { a });
        Engine.RunFrame();
        Input.SetTouches();
        Engine.RunFrame();
    }

    [Fact]
    public void CurveMeshFollowsOneOrSeveralPoints()
    {
        var builder = new CurveMesh2DBuilder { xz = true, smooth = 3, width = 2, uvTiling = 4 };
        Assert.Empty(builder.BuildMesh(new List<Vector2> { new Vector2(1, 1) }).vertices);

        Mesh mesh = builder.BuildMesh(new List<Vector2> { new Vector2(0, 0), new Vector2(10, 0), new Vector2(10, 10) });
        Vector3[] v = mesh.vertices;
        Assert.Equal(2 * (2 * 3 + 1), v.Length);
        Assert.Equal(6 * 2 * 3, mesh.triangles.Length);
        // Each pair straddles the curve, which passes through the points, width apart; u runs 0..uvTiling.
        Assert.True((v[0] + v[1]) * 0.5f == Vector3.zero && (v[6] + v[7]) * 0.5f == new Vector3(10, 0, 0));
        Assert.All(Enumerable.Range(0, 7), i => Assert.Equal(2f, Vector3.Distance(v[2 * i], v[2 * i + 1]), 3));
        Assert.Equal((0f, 4f), (mesh.uv[0].x, mesh.uv[13].x));
    }
}
