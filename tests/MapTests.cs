/*
 * Drives map import, graph access and 3D building from a Lua script, then checks the resulting
 * geometry, scenery, camera input and curve meshes. ImportSample points ResourceManager at the
 * sample data, has Lua start an Importer3D and runs frames until Lua has logged completion;
 * BuildSample continues from that import, attaching a Map3DCreator and running frames until it is
 * destroyed. ReadEntry pulls raw entries from the sample archive for tests that drive the
 * lower-level Importer directly.
 */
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
        function rect(x, y, w, h)
            local r = Rome.Map.MapModel.Graph3D.Rect_2to3({ x = x, y = y, width = w, height = h })
            return table.concat({ r.x, r.y, r.width, r.height }, ' ')
        end
        function describe(importer)
            local g = importer.graph3D.graph
            local c, k, e, p = g.centers[2], g.corners[8], g.edges[6], g.provinces[1]
            return table.concat({ #g.centers - 1, #g.corners - 1, #g.edges - 1, tostring(c.biome), c:GetName(),
                ids(c.corners), ids(c.edges), ids(c.neighbors), k.downslope.id, k.watershed.id, ids(k.touches),
                tostring(e.hasRoad), e.roadD0, e.roadD1, e.d0.id, e.v1.id, p:GetName(), ids(p.centers),
                tostring(g.centers[1].water), g.centers[1]:GetName() }, ' ')
        end";

    /// <summary>
    /// Sample data beside the test binaries, holding the map1.unity3d archive that ReadEntry opens.
    /// </summary>
    static readonly string Sample = Path.Combine(AppContext.BaseDirectory, "Data", "StreamingAssets");

    static (LuaManager, Importer3D) ImportSample(TestScene scene)
    {
        Facade.Instance.GetManager<ResourceManager>("ResourceManager").SetBaseUrl(Sample);
        LuaManager lua = scene.StartLua(Script);
        Importer3D importer = new GameObject("Map").AddComponent<Importer3D>();
        lua.CallFunction("importMap", importer, 1);
        // Import runs over frames; asserting FramesUntil makes an import that never completes fail
        // here.
        Assert.True(TestScene.FramesUntil(() => ((string)lua.CallFunction("calls_")[0]).EndsWith("complete")));
        return (lua, importer);
    }

    [Fact]
    public void LuaImportsTheSampleMapWithItsLinks()
    {
        using TestScene scene = new TestScene();
        (LuaManager lua, Importer3D importer) = ImportSample(scene);
        // Each step reports progress against a fixed maximum, ending with both equal and then
        // complete.
        const string progress = "1535/10532 1623/10532 10343/10532 10388/10532 10440/10532 10468/10532 10532/10532 complete";
        Assert.Equal(progress, lua.CallFunction("calls_")[0]);
        Assert.Equal("6 12 17 Flatland Velmora 2,3,7,6 1,2,6,9 1,3,5 7 6 3,6 true 2 5 2 7 Northmarch 2,3 true ",
            lua.CallFunction("describe", importer)[0]);
        // No Importer component is left on the object once Importer3D has finished.
        Assert.Null(importer.GetComponent<Importer>());
        // A second import on the same component counts the same bytes again.
        lua.CallFunction("importMap", importer, 1);
        string Calls() => (string)lua.CallFunction("calls_")[0];
        // Three parts after splitting on "complete" mean the marker has now appeared twice.
        Assert.True(TestScene.FramesUntil(() => Calls().Split("complete").Length == 3));
        // The second run ends at the same maximum rather than adding to the first.
        Assert.EndsWith(" 10532/10532 complete", Calls());
        // So does a second decode on one Importer.
        Importer direct = importer.gameObject.AddComponent<Importer>();
        (int, int) last = (0, 0);
        direct.progress = (crt, max) => last = (crt, max);
        byte[] g = ReadEntry("1.bytes"), tile = ReadEntry("1_tile.bytes");
        for (int i = 0; i < 2; i++)
        {
            // StartDecode is a coroutine run on the Importer itself; after two runs of 20 frames
            // the last progress is still one run's total, not double.
            direct.StartCoroutine(direct.StartDecode(g, tile));
            TestScene.Frames(20);
        }
        Assert.Equal((g.Length + tile.Length, g.Length + tile.Length), last);
        // A rect's size is scaled as its corners are, not shifted.
        Assert.Equal("1.5 2.5 1.0 2.0", lua.CallFunction("rect", 10, 20, 10, 20)[0]);
    }

    [Fact]
    public void AGraphFileOfTheWrongLengthIsLoggedAsAnError()
    {
        using TestScene scene = new TestScene();
        byte[] g = ReadEntry("1.bytes"), tile = ReadEntry("1_tile.bytes");
        // One graph input has a byte appended and the other has five bytes cut; the tile entry
        // stays whole.
        foreach (byte[] bytes in new[] { g.Concat(new byte[] { 0 }).ToArray(), g.Take(g.Length - 5).ToArray() })
        {
            Importer importer = new GameObject("Importer").AddComponent<Importer>();
            // The log is cleared per case so the first input's message can't satisfy the second
            // check.
            scene.log.Clear();
            importer.StartCoroutine(importer.StartDecode(bytes, tile));
            TestScene.Frames(5);
            // The longer file is expected to log the text Import filed as written, the shorter one
            // an ArgumentException.
            Assert.Contains(scene.log, l => l.Contains(bytes.Length > g.Length ? "Import filed" : "ArgumentException"));
        }
    }

    static byte[] ReadEntry(string name)
    {
        // map1.unity3d is opened as a zip archive and the named entry is copied whole into memory.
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
        // Six edges have noisy paths with points beyond their two ends.
        Assert.Equal(6, noisy);
        // Edge 6's road runs between the points of d0 and d1 and, unlike the edge lines, must
        // advance steadily along that line.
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
            // t projects p onto the line from a to b, scaled so a gives 0 and b gives 1: for a =
            // (0,0), b = (10,0), p = (4,3), t = 40 / 100 = 0.4, sideways offset ignored.
            float t = ((p.x - a.x) * ab.x + (p.y - a.y) * ab.y) / (ab.x * ab.x + ab.y * ab.y);
            // When ordered, each t must also be at least the previous one; last starts at -1,
            // which only affects the first point, already held at a.
            Assert.InRange(t, ordered ? last : 0f, 1f);
            last = t;
        }
    }

    static (LuaManager, Map3DCreator, GameObject) BuildSample(TestScene scene)
    {
        (LuaManager lua, Importer3D importer) = ImportSample(scene);
        // The mountain reads its heightmap mirrored.
        importer.graph3D.mountains[0].heightReverseX = importer.graph3D.mountains[0].heightReverseY = true;
        GameObject world = new GameObject("World");
        Map3DCreator creator = importer.gameObject.AddComponent<Map3DCreator>();
        lua.CallFunction("buildMap", creator, world.transform, importer.graph3D);
        // Map3DCreator is expected to destroy itself when done, and Unity's == then reports it as
        // null.
        Assert.True(TestScene.FramesUntil(() => creator == null));
        return (lua, creator, world);
    }

    [Fact]
    public void LuaBuildsTheSampleMap()
    {
        using TestScene scene = new TestScene();
        (LuaManager lua, Map3DCreator creator, GameObject world) = BuildSample(scene);

        // The build reports its own progress up to 9003, then complete, with lazy last.
        Assert.EndsWith(" 9003/9003 complete lazy", (string)lua.CallFunction("calls_")[0]);
        // Buildings stand on centers 2, 3, 5 and 6, each in its center's slot.
        Assert.Equal(new[] { null, null, "2", "3", null, "5", "6" }, creator.buildings.Select(b => b?.name));
        // Only filters whose mesh has triangles are counted, so empty meshes add nothing.
        int Meshes(string part) => world.transform.Find(part).GetComponentsInChildren<MeshFilter>().Count(f => f.mesh.triangles.Length > 0);
        Assert.Equal(new[] { 1, 1, 2, 1, 4 }, new[] { "terrain", "Roads", "ProvinceLines", "Rivers", "Mountains" }.Select(Meshes));
        Assert.Equal(new[] { "2", "3", "5", "6" }, world.transform.Find("Buildings").GetComponentsInChildren<Transform>().Skip(1).Select(t => t.name));
        Assert.Equal(Graph3D.V3_2to3(creator.graph3D.graph.centers[5].point), world.transform.Find("Buildings/5").localPosition);
        // Every LOD's grid corners take the heightmap's corner pixels (grey 30x + 4y of 8x8, mountain height 3).
        foreach (MeshFilter f in world.transform.Find("Mountains").GetComponentsInChildren<MeshFilter>())
        {
            Vector3[] v = f.mesh.vertices;
            // row is the index of the first vertex whose z differs from v[0]'s, taken as one grid
            // row's length, so v[0], v[row - 1], v[^row] and v[^1] are the four grid corners.
            int row = Array.FindIndex(v, p => p.z != v[0].z);
            // Each grey level times 3 / 255 gives the expected height, compared within 1e-4.
            Assert.Equal(new[] { 238, 28, 210, 0 }.Select(grey => grey * 3 / 255f), new[] { v[0], v[row - 1], v[^row], v[^1] }.Select(p => p.y),
                (a, b) => Math.Abs(a - b) < 1e-4);
        }
    }

    [Fact]
    public void TheSceneryMovesWithinItsBoundsOnTheBuiltMap()
    {
        using TestScene scene = new TestScene();
        Transform world = BuildSample(scene).Item3.transform;
        Transform animal = world.Find("CenterObjects/1"), still = world.Find("CenterObjects/2"), bird = world.Find("SkyObjects/1");
        Assert.True(animal.GetComponent<Animation>().isPlaying);
        Assert.Equal(Quaternion.Euler(-80, 45, 0), still.GetChild(0).localRotation);
        // A fixed seed makes the random movement repeat from run to run.
        UnityEngine.Random.InitState(15);
        var path = new List<(Vector3, Vector3)>();
        for (int i = 0; i < 500; i++)
        {
            Engine.RunFrame();
            Vector3 a = animal.position, b = bird.position;
            path.Add((a, b));
            // The animal keeps to its 6x4 space around (30, 40), the bird to the map between heights 8 and 12
            // (a leg may end a frame's step past its target).
            Assert.True(Within(a.x, 27, 33) && a.y == 0 && Within(a.z, 38, 42));
            Assert.True(Within(b.x, 0, 111) && Within(b.y, 8, 12) && Within(b.z, 0, 81));
        }
        // Over 100 distinct positions in 500 frames shows each one really moves inside its bounds.
        Assert.True(path.Select(p => p.Item1).Distinct().Count() > 100 && path.Select(p => p.Item2).Distinct().Count() > 100);
        Assert.Equal(new Vector3(50, 0, 20), still.position);
    }

    /// <summary>
    /// Bounds are exclusive with 0.1 slack: Within(33.05, 27, 33) holds, Within(33.1, 27, 33) does
    /// not.
    /// </summary>
    static bool Within(float v, float min, float max) => v > min - 0.1f && v < max + 0.1f;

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
        // Load is expected to put the camera at height 15 before any input.
        Assert.Equal(15f, t.localPosition.y);

        // A long drag stops at the clamps; a tap finds the map point under the screen's middle.
        Gesture(world, new Vector2(-400, -300), Vector2.zero, 10);
        // Ten drag steps of (-400, -300) push past the limits, and the camera is held at maxX and
        // maxZ.
        Assert.Equal(new Vector2(cam.maxX, cam.maxZ), new Vector2(t.localPosition.x, t.localPosition.z));
        Gesture(world, Vector2.zero, Vector2.zero, 0);
        // A tap is a press and release without moves; the point found lies at the camera's x, 10
        // to 40 units ahead in z.
        Assert.InRange(tapped.z - t.localPosition.z, 10f, 40f);
        Assert.Equal(cam.maxX, tapped.x, 3);
        // Fingers moving apart zoom in down to the lowest height, together out up to the highest.
        Gesture(world, Vector2.zero, new Vector2(60, 0), 6);
        // Six steps of 60 pixels spread the fingers 360 further apart; the camera stops at its
        // lowest height 8 with pitch 25.
        Assert.Equal((8f, 25f), (t.localPosition.y, t.localEulerAngles.x));
        Gesture(world, Vector2.zero, new Vector2(-70, 0), 6);
        // Six steps of -70 bring them 420 closer and the camera rises to 60 with pitch 45; the
        // angle is rounded since Euler angles read back from a rotation are inexact.
        Assert.Equal((60f, 45f), (t.localPosition.y, (float)Math.Round(t.localEulerAngles.x, 3)));
        Assert.InRange(t.localPosition.z, cam.minZ, cam.maxZ);
        input.Dispose();
    }

    // A press on the map's collider, then one finger (or two when spread is given) moving steps times.
    static void Gesture(GameObject world, Vector2 move, Vector2 spread, int steps)
    {
        // The press goes to the listener on the map's Collider child before any touch is fed.
        EventTriggerListener.Get(world.transform.Find("Collider").gameObject).OnPointerDown(new PointerEventData());
        bool pinch = spread != Vector2.zero;
        // Finger a starts at (640, 360), the middle of a 1280x720 screen; finger b is 500 pixels
        // to its right.
        Touch a = new Touch { position = new Vector2(640, 360), phase = TouchPhase.Began };
        Touch b = new Touch { position = new Vector2(1140, 360), phase = TouchPhase.Began };
        Input.SetTouches(a);
        Engine.RunFrame();
        if (pinch)
        {
            // The second finger joins a frame after the first.
            Input.SetTouches(a, b);
            Engine.RunFrame();
        }
        a.phase = b.phase = TouchPhase.Moved;
        for (int i = 0; i < steps; i++)
        {
            a.deltaPosition = move;
            // Touch is a struct, so these locals carry changes across steps: a reports the same
            // delta each frame while b's position moves by spread.x each time.
            b.position = new Vector2(b.position.x + spread.x, b.position.y);
            Input.SetTouches(pinch ? new[] { a, b } : new[] { a });
            Engine.RunFrame();
        }
        // An Ended frame, then a frame with no touches, close the gesture so the next starts
        // clean.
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
        // With smooth 3 each of the two segments is split into 3, giving 7 points along the curve
        // with two vertices each: 2 x 7 = 14.
        Assert.Equal(2 * (2 * 3 + 1), v.Length);
        // Six pieces of curve, each a quad of two triangles with 3 indices each: 6 x 6 = 36.
        Assert.Equal(6 * 2 * 3, mesh.triangles.Length);
        // Each pair straddles the curve, which passes through the points, width apart; u runs 0..uvTiling.
        Assert.True((v[0] + v[1]) * 0.5f == Vector3.zero && (v[6] + v[7]) * 0.5f == new Vector3(10, 0, 0));
        Assert.All(Enumerable.Range(0, 7), i => Assert.Equal(2f, Vector3.Distance(v[2 * i], v[2 * i + 1]), 3));
        // u is 0 on the first vertex and uvTiling 4 on the last, index 13.
        Assert.Equal((0f, 4f), (mesh.uv[0].x, mesh.uv[13].x));
    }
}
