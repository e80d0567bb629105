/*
 * Tests UI components on a TestScene canvas, many of them set up or driven from Lua: TableView,
 * ChatScrollView, Gradient, EmojiText, two-point animations, DoTween components, pointer
 * listeners, views and Sorting. OnCanvas places objects under the canvas, and ScrollView builds a
 * 400 x 300 scroll rect with top-left anchoring. Play samples a tweened value over 11 frames, and
 * MeshProbe records the mesh vertices after the other effects so their positions, colours and uvs
 * can be checked. Timings assume 0.02 s per frame, so 0.1 s is five frames.
 */
using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Keeps a copy of the mesh its Graphic was last rebuilt with (effects beside it run first).</summary>
public class MeshProbe : BaseMeshEffect
{
    public readonly List<UIVertex> verts = new List<UIVertex>();

    public override void ModifyMesh(VertexHelper vh)
    {
        // Cleared on each rebuild, so verts holds only the latest mesh.
        verts.Clear();
        // UIVertex is a struct, so reusing v is fine: each Add stores a copy.
        UIVertex v = new UIVertex();
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref v, i);
            verts.Add(v);
        }
    }
}

/// <summary>
/// Empty scene types so the view XML can name them as "HomeScene, Tests" and so on.
/// </summary>
public class HomeScene : ViewBase { }
public class MapScene : ViewBase { }
public class BattleScene : ViewBase { }

public class UiTests
{
    static GameObject OnCanvas(TestScene scene, string name)
    {
        GameObject go = new GameObject(name);
        // worldPositionStays false puts the object in canvas-local coordinates.
        go.transform.SetParent(scene.canvas.transform, false);
        return go;
    }

    /// <summary>A 400 x 300 ScrollRect on the canvas, its content hanging from the top-left, a blank cell.</summary>
    static T ScrollView<T>(TestScene scene, out ScrollRect scroll, out RectTransform content, out GameObject cell) where T : Component
    {
        GameObject view = OnCanvas(scene, "Scroll");
        scroll = view.AddComponent<ScrollRect>();
        ((RectTransform)view.transform).sizeDelta = new Vector2(400, 300);
        // Content and cell are anchored and pivoted at the top-left (0, 1), so lines lower down
        // get negative y.
        content = new GameObject("Content").AddComponent<RectTransform>();
        content.SetParent(view.transform, false);
        content.anchorMin = content.anchorMax = content.pivot = new Vector2(0, 1);
        scroll.content = content;
        cell = new GameObject("Cell");
        RectTransform rt = cell.AddComponent<RectTransform>();
        rt.anchorMin = rt.anchorMax = rt.pivot = new Vector2(0, 1);
        // The cell stays inactive as a template.
        cell.SetActive(false);
        return view.AddComponent<T>();
    }

    const string TableScript = @"
        local TableView = LuaFramework.TableView
        function fill(view, scroll, content, cell)
            local filled = {}
            view:InitTableView(scroll, content, cell)
            view.maxPerLine = 2
            view.cellWidthSpace = 200
            view.cellHeightSpace = 50
            view.SetItemCallBack = function(go, index) filled[#filled + 1] = index end
            view:InitList(20)
            local visible = table.concat(filled, ',')
            view.selectionMode = TableView.SelectionMode.Single
            view:SelectIndex(3)
            view:SelectIndex(5)
            local single = view.SelectedIndex .. '/' .. #view.SelectedIndexs
            view.selectionMode = TableView.SelectionMode.Multi
            view.selectionMultiMax = 2
            view:SelectIndex(6)
            view:SelectIndex(7)
            local multi = view.SelectedIndexs[0] .. ',' .. view.SelectedIndexs[1] .. '/' .. #view.SelectedIndexs
            view:AddItem(1)
            local added = view.cellCount
            view:DelItem(2)
            local p = view:GetLocalPositionByIndex(13)
            view:SetPostionByIndex(13)
            return visible, single, multi, added, view.cellCount, p.x, p.y, view:GetItem(13) ~= nil, view:GetItem(0) == nil
        end";

    [Fact]
    public void ATableViewFillsSelectsAndPlacesItsCellsFromLua()
    {
        using TestScene scene = new TestScene();
        TableView table = ScrollView<TableView>(scene, out ScrollRect scroll, out RectTransform content, out GameObject cell);
        LuaManager lua = scene.StartLua(TableScript);
        object[] r = lua.CallFunction("fill", table, scroll, content, cell);
        // Six lines of two fit in 300: cells 0 to 11 are made and filled.
        Assert.Equal(new object[] { "0,1,2,3,4,5,6,7,8,9,10,11", "5/1", "5,6/2", 21.0, 19.0, 200.0, -300.0, true, true }, r);
        // Scrolling to cell 13 would put the content at y 300, but 10 lines of 50 are 500 high and
        // the view is 300, so the scroll stops at 500 - 300 = 200.
        Assert.Equal(new Vector2(0, 200), content.anchoredPosition); // the last lines fill the view
        Assert.Equal(500, content.sizeDelta.y);
    }

    [Fact]
    public void TableViewSelectionKeepsItsRulesAndTheCellsThatExist()
    {
        using TestScene scene = new TestScene();
        TableView table = ScrollView<TableView>(scene, out ScrollRect scroll, out RectTransform content, out GameObject cell);
        table.InitTableView(scroll, content, cell);
        int changes = 0;
        table.onSelectChange = () => changes++;
        table.InitList(10);
        table.SelectIndex(1);
        Assert.Empty(table.SelectedIndexs);                    // Disable selects nothing
        table.selectionMode = TableView.SelectionMode.Multi;
        // 10 and -1 lie outside 0 to 9 and select nothing.
        table.SelectIndex(10);
        table.SelectIndex(-1);
        Assert.Empty(table.SelectedIndexs);                    // no cell there
        table.SelectAll();
        Assert.Equal(10, table.SelectedIndexs.Count);          // no limit set
        table.SelectIndex(4);
        Assert.Contains(4, table.SelectedIndexs);              // selecting again keeps it...
        table.selectionInvertEnable = true;
        table.SelectIndex(4);
        Assert.DoesNotContain(4, table.SelectedIndexs);        // ...unless inversion is on
        table.ReLoad(6, false, false);
        // After ReLoad(6) only selections below 6 remain: 4 was removed by the inverted click and
        // 6 to 9 no longer exist.
        Assert.Equal(new[] { 0, 1, 2, 3, 5 }, table.SelectedIndexs);
        Assert.Null(table.GetItem(6));
        // The template cell is not one of the table's cells.
        Assert.Equal(-1, table.IndexOf(cell));
        table.MoveContentByIndex(8, false);
        Assert.Equal(0, content.anchoredPosition.y);           // past the end: no move
        table.MoveContentByIndex(1, false, false);
        Assert.Equal(0, content.anchoredPosition.y);           // in view already, not forced
        table.MoveContentByIndex(1, false);
        // Forced, the move brings index 1 to the top of the view, at y 100.
        Assert.Equal(100, content.anchoredPosition.y);
        Assert.Equal(3, changes);
    }

    [Fact]
    public void TestChatGivesTheChatRowsOfTheirHeights()
    {
        using TestScene scene = new TestScene();
        ChatScrollView chat = ScrollView<ChatScrollView>(scene, out ScrollRect scroll, out RectTransform content, out GameObject row);
        chat.scrollRect = scroll;
        chat.itemModel = (RectTransform)row.transform;
        chat.itemSpace = 10;
        chat.checkItem = new GameObject("Check").AddComponent<Text>().rectTransform;
        chat.checkItem.sizeDelta = new Vector2(140, 20);
        GameObject add = new GameObject("Add");
        Test_Chat test = add.AddComponent<Test_Chat>();
        // scroll is a private field of Test_Chat, so it is set through reflection.
        typeof(Test_Chat).GetField("scroll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(test, chat);
        test.btnAdd = add;
        // One frame lets Start run and hook the add button.
        TestScene.Frames(1);
        // The EventTriggerListener on btnAdd is found here after that frame.
        add.GetComponent<EventTriggerListener>().OnPointerClick(new PointerEventData());
        // 'word ' ten times is measured against checkItem, which is 140 wide and 20 high.
        LuaManager lua = scene.StartLua("function addText(view) view.minItemHeight = 30; view:Add('hi'); view:Add(string.rep('word ', 10)) end");
        lua.CallFunction("addText", chat);
        TestScene.Frames(1);
        RectTransform[] rows = Enumerable.Range(0, content.childCount).Select(i => (RectTransform)content.GetChild(i)).ToArray();
        // Two rows from Start, one from the click, then a short text (raised to 30) and one of three lines.
        Assert.Equal(new float[] { 150, 160, 160, 30, 42 }, rows.Select(r => r.sizeDelta.y));
        // Each row starts itemSpace 10 below the one before: 0, -(150 + 10) = -160, -(160 + 160 +
        // 10) = -330, -500, then -(500 + 30 + 10) = -540.
        Assert.Equal(new float[] { 0, -160, -330, -500, -540 }, rows.Select(r => r.localPosition.y));
        // The content height is the last row's top plus its height: 540 + 42 = 582.
        Assert.Equal(582, content.sizeDelta.y);
    }

    [Fact]
    public void AGradientColoursATextFromTopToBottom()
    {
        using TestScene scene = new TestScene();
        GameObject label = OnCanvas(scene, "Label");
        label.AddComponent<Text>().text = "ab\ncd";
        Gradient gradient = label.AddComponent<Gradient>();
        MeshProbe mesh = label.AddComponent<MeshProbe>();
        // The Lua tables of r, g and b on a 0 to 255 scale become the top and bottom colours.
        LuaManager lua = scene.StartLua("function paint(g) g.topColor = {r = 255, g = 0, b = 0}; g.bottomColor = {r = 0, g = 0, b = 255} end");
        lua.CallFunction("paint", gradient);
        TestScene.Frames(1);
        float top = mesh.verts.Max(v => v.position.y), bottom = mesh.verts.Min(v => v.position.y);
        // Vertices on the top edge are pure red and those on the bottom edge pure blue.
        Assert.All(mesh.verts.Where(v => v.position.y == top), v => Assert.Equal((255, 0), (v.color.r, v.color.b)));
        Assert.All(mesh.verts.Where(v => v.position.y == bottom), v => Assert.Equal((0, 255), (v.color.r, v.color.b)));
        // In between, red and blue trade off so their sum stays at 255, with 254 allowing for
        // rounding.
        Assert.All(mesh.verts, v => Assert.InRange(v.color.r + v.color.b, 254, 255));
    }

    [Fact]
    public void EmojiTextDrawsAKnownCodeAsOneSquareQuad()
    {
        using TestScene scene = new TestScene();
        GameObject label = OnCanvas(scene, "Label");
        label.AddComponent<EmojiText>().text = "a[cry]b[nope]";
        MeshProbe mesh = label.AddComponent<MeshProbe>();
        TestScene.Frames(1);
        // a, the emoji, b, then the six characters of the unknown code.
        Assert.Equal(9 * 4, mesh.verts.Count);
        // Vertices 4 to 7 form the second quad, the emoji's.
        UIVertex[] emoji = mesh.verts.Skip(4).Take(4).ToArray();
        // Width equals height to three decimals: the quad is square.
        Assert.Equal(emoji[1].position.x - emoji[0].position.x, emoji[3].position.y - emoji[0].position.y, 3);
        float inset = 0.125f / 128;
        // In uv1 the emoji's cell runs from 0.125 to 0.25 across and 0 to 0.125 up, with each
        // corner moved 0.125/128 inward.
        Assert.Equal(new Vector2(0.125f + inset, inset), emoji[0].uv1);
        Assert.Equal(new Vector2(0.25f - inset, 0.125f - inset), emoji[2].uv1);
        Assert.Equal(emoji[1].position.x, mesh.verts[8].position.x, 3); // b follows the square
    }

    /// <summary>
    /// Speed 5 at 45 degrees for the ball, speed 10 for the others. The arrow covers distance 5 in
    /// 0.5 s and the dart 8 in 0.8 s, so the order of ends follows the flight times. returnGO makes
    /// the ball report through GOIntback.
    /// </summary>
    const string AniScript = @"
        ends = {}
        function fly(ball, arrow, dart, lob)
            local p = LuaFramework.AniTwoPointParabola.SetAni_TwoPointParabola(ball, {x = 0, y = 0, z = 0}, {x = 10, y = 0, z = 0}, 5, 45, 0)
            p.aniComplete = function() ends[#ends + 1] = 'complete' end
            p.returnGO = true
            p.GOIntback = function(go, n) ends[#ends + 1] = 'parabola ' .. n end
            local s = LuaFramework.AniTwoPointStraight.SetAni_TwoPointStraight(arrow, {x = 0, y = 0, z = 0}, {x = 3, y = 0, z = 4}, 10)
            s.Intback = function(n) ends[#ends + 1] = 'straight ' .. n end
            s.endDestroyGameObject = true
            -- Straight ahead along z: start and end share x.
            local d = LuaFramework.AniTwoPointStraight.SetAni_TwoPointStraight(dart, {x = 0, y = 0, z = 0}, {x = 0, y = 0, z = 8}, 10)
            d.Intback = function(n) ends[#ends + 1] = 'dart ' .. n end
            local l = LuaFramework.AniTwoPointParabola.SetAni_TwoPointParabola(lob, {x = 0, y = 0, z = 0}, {x = 0, y = 0, z = 12}, 10, 45, 0)
            l.Intback = function(n) ends[#ends + 1] = 'lob ' .. n end
        end
        function ended() return table.concat(ends, ', ') end";

    [Fact]
    public void TheTwoPointAnimationsReachTheirTargetAndReportTheEnd()
    {
        using TestScene scene = new TestScene();
        GameObject ball = OnCanvas(scene, "Ball"), arrow = OnCanvas(scene, "Arrow"), dart = OnCanvas(scene, "Dart"), lob = OnCanvas(scene, "Lob");
        LuaManager lua = scene.StartLua(AniScript);
        lua.CallFunction("fly", ball, arrow, dart, lob);
        float highest = 0;
        // 150 frames are 3 s, long enough for every flight, with the ball's height sampled each
        // frame.
        for (int i = 0; i < 150; i++)
        {
            TestScene.Frames(1);
            highest = Mathf.Max(highest, ball.transform.localPosition.y);
        }
        Assert.Equal("straight 0, dart 0, lob 0, complete, parabola 0", lua.CallFunction("ended")[0]);
        // endDestroyGameObject destroys the arrow, and Unity's == reports a destroyed object as
        // null.
        Assert.True(arrow == null);
        Assert.InRange(dart.transform.localPosition.z, 8, 8.2f);
        Assert.InRange(lob.transform.localPosition.z, 12, 12.2f);
        Assert.InRange(lob.transform.localPosition.y, -0.3f, 0.1f);   // one frame past the target at most
        Vector3 p = ball.transform.localPosition;
        Assert.Equal((10f, 0f), (p.x, p.y), (a, b) => System.Math.Abs(a.Item1 - b.Item1) < 0.2f && System.Math.Abs(a.Item2 - b.Item2) < 0.2f);
        Assert.InRange(highest, 2, 3); // a 45 degree throw over 10 rises 2.5
    }

    /// <summary>Reads a tweened value over 11 frames, the object enabled again before frame again when given.</summary>
    static List<float> Play<T>(TestScene scene, System.Func<Transform, float> read, System.Action<T> set, int again = -1) where T : MonoBehaviour
    {
        GameObject go = OnCanvas(scene, "Tweened");
        // Components added to an inactive object do not start until it is activated, so set
        // configures the tween before it runs.
        go.SetActive(false);
        set(go.AddComponent<T>());
        go.SetActive(true);
        List<float> values = new List<float>();
        for (int i = 0; i < 11; i++)
        {
            // Disabling and enabling again before frame `again` restarts the tween.
            if (i == again) { go.SetActive(false); go.SetActive(true); }
            TestScene.Frames(1);
            // Rounding to three decimals lets the asserts compare the values exactly.
            values.Add((float)System.Math.Round(read(go.transform), 3));
        }
        return values;
    }

    [Fact]
    public void DoTweenPositionAndScalePlayOnceLoopAndPingPong()
    {
        using TestScene scene = new TestScene();
        foreach (bool scale in new[] { false, true })
        {
            // 0.1 s is five frames: the value arrives on frame 5 (index 4), and on frame 10 again.
            List<float> Run(DoTweenStyle style) => scale
                ? Play<DoTweenScale>(scene, t => t.localScale.x, c => { c.form = new Vector3(1, 1, 1); c.to = new Vector3(2, 2, 2); c.MoveTime = 0.1f; c.style = style; })
                : Play<DoTweenPosition>(scene, t => t.localPosition.x, c => { c.to = new Vector3(10, 0, 0); c.MoveTime = 0.1f; c.style = style; });
            float from = scale ? 1 : 0, to = scale ? 2 : 10;
            List<float> once = Run(DoTweenStyle.Once), loop = Run(DoTweenStyle.Loop), pingPong = Run(DoTweenStyle.PingPong);
            // Played once, the tween reaches to on frame 5 and stays there.
            Assert.Equal(new[] { to, to }, new[] { once[4], once[10] });
            Assert.Equal(new[] { from, once[3], from }, new[] { loop[4], loop[8], loop[9] });   // back at the start on each arrival
            // Ping-pong reaches to, then walks back through the same values it passed on the way
            // out, reaching from on frame 10.
            Assert.Equal(new[] { to, once[1], from, once[0] }, new[] { pingPong[4], pingPong[5], pingPong[9], pingPong[10] });
        }
    }

    [Fact]
    public void TweensStartFromTheLocalScaleAndPositionAndAFadeTakesItsTime()
    {
        using TestScene scene = new TestScene();
        // Moving the canvas in the world would change any world-space value, so the checks below
        // show the tweens use local values.
        scene.canvas.transform.position = new Vector3(100, 0, 0);
        // Looping, each arrival goes back to the start: the local scale (1, not the local x 50), the local x 5.
        List<float> scale = Play<DoTweenScale>(scene, t => t.localScale.x, c => { c.transform.localPosition = new Vector3(50, 20, 0); c.to = new Vector3(2, 2, 2); c.MoveTime = 0.1f; c.style = DoTweenStyle.Loop; });
        List<float> position = Play<DoTweenPosition>(scene, t => t.localPosition.x, c => { c.form = new Vector3(5, 0, 0); c.to = new Vector3(10, 0, 0); c.MoveTime = 0.1f; c.style = DoTweenStyle.Loop; });
        Assert.Equal(new[] { 1f, 5f }, new[] { scale[4], position[4] });
        Assert.InRange(position[0], 5f, 10f);

        // Left at zero, the start is the local value 4; enabled again on frame 3, a loop starts over alone.
        foreach (List<float> xs in new[] {
            Play<DoTweenPosition>(scene, t => t.localPosition.x, c => { c.transform.localPosition = new Vector3(4, 0, 0); c.to = new Vector3(10, 0, 0); c.MoveTime = 0.1f; c.style = DoTweenStyle.Loop; }, 3),
            Play<DoTweenScale>(scene, t => t.localScale.x, c => { c.transform.localScale = new Vector3(4, 4, 4); c.to = new Vector3(10, 10, 10); c.MoveTime = 0.1f; c.style = DoTweenStyle.Loop; }, 3) })
        {
            // After the restart on frame 4, the next three samples repeat the first three.
            Assert.Equal(xs.Take(3), xs.Skip(3).Take(3));
            Assert.True(xs[0] > 4 && xs[2] > xs[0]);
            Assert.Equal(4f, xs[7]);   // the arrival 5 frames after the restart goes back to 4
        }

        GameObject faded = OnCanvas(scene, "Faded");
        Material material = faded.AddComponent<MeshRenderer>().material = new Material((Shader)null) { color = new Color(1, 1, 1, 1) };
        // SetFadeAlpha moves the renderer's material alpha to 0.5 over 0.1 s.
        faded.SetFadeAlpha(0.5f, 0.1f);
        TestScene.Frames(1);
        // After one frame the alpha is partway, and after five frames, 0.1 s, it is exactly 0.5.
        Assert.InRange(material.color.a, 0.51f, 0.99f);
        TestScene.Frames(4);
        Assert.Equal(0.5f, material.color.a);
    }

    const string HandlerScript = @"
        calls = {}
        local panel = {name = 'panel'}
        function handlers()
            return panel, function(self, go) calls[#calls + 1] = self.name .. ' click' end,
                function(go, v) calls[#calls + 1] = 'drag ' .. v.x .. ',' .. v.y end
        end
        function called() return table.concat(calls, ', ') end";

    [Fact]
    public void ListenersPassPointerEventsToTheirCallbacks()
    {
        using TestScene scene = new TestScene();
        GameObject button = new GameObject("Button");
        List<string> log = new List<string>();
        EventTriggerListener listener = EventTriggerListener.Get(button);
        listener.onDown = go => log.Add("down");
        listener.onUp = go => log.Add("up");
        listener.onClick = go => log.Add("click");
        listener.onPress = (go, pressed) => log.Add("press " + pressed);
        listener.onLongPress = (go, pressed) => log.Add("long " + pressed);
        DragEventTriggerListener drag = DragEventTriggerListener.Get(button);
        drag.onBeginDrag = (go, v) => log.Add("begin " + v.x);
        drag.onEndDrag = (go, v) => log.Add("end " + v.x);
        LuaManager lua = scene.StartLua(HandlerScript);
        object[] lua3 = lua.CallFunction("handlers");
        // The Lua click function receives luaTable as self, so every Lua click logs 'panel click'.
        listener.luaTable = (LuaTable)lua3[0];
        listener.onClickLua = (LuaFunction)lua3[1];
        drag.onDragLua = (LuaFunction)lua3[2];

        PointerEventData at = new PointerEventData { position = new Vector2(5, 7) };
        listener.OnPointerDown(at);
        listener.OnPointerUp(at);
        listener.OnPointerClick(at);
        listener.OnPointerDown(at);
        TestScene.Frames(40); // held 0.8 s: a long press, whose click is swallowed
        listener.OnPointerUp(at);
        // Of these two clicks the first is swallowed after the long press, and the second logs
        // "click".
        listener.OnPointerClick(at);
        listener.OnPointerClick(at);
        listener.OnPointerDown(at);
        TestScene.Frames(40); // a long press let go off the button: no click follows
        listener.OnPointerUp(at);
        listener.OnPointerDown(at);
        listener.OnPointerUp(at);
        listener.OnPointerClick(at);
        drag.OnBeginDrag(at);
        drag.OnDrag(new PointerEventData { position = new Vector2(9, 7) });
        drag.OnEndDrag(new PointerEventData { position = new Vector2(12, 7) });
        Assert.Equal(new[] { "down", "press True", "up", "press False", "click", "down", "press True", "long True",
            "up", "press False", "long False", "click", "down", "press True", "long True", "up", "press False", "long False",
            "down", "press True", "up", "press False", "click", "begin 5", "end 12" }, log);
        // Lua gets each of the three clicks that passed, and onDragLua gets the drag position
        // formatted as 9.0,7.0.
        Assert.Equal("panel click, panel click, panel click, drag 9.0,7.0", lua.CallFunction("called")[0]);
    }

    const string Views = @"<views><scenes>
        <view csName='HomeScene, Tests' res='ScenePortal' bgStyle='0' showStyle='0' layerIndex='0' cache='0' />
        <view csName='MapScene, Tests' res='ScenePortal' bgStyle='0' showStyle='0' layerIndex='0' cache='0' backScenes='HomeScene, Tests|BattleScene, Tests' />
        <view csName='BattleScene, Tests' res='ScenePortal' bgStyle='0' showStyle='0' layerIndex='0' cache='0' backScenes='MapScene, Tests' />
      </scenes><panels>
        <view luaName='BagPanel' res='PanelUpdate' bgStyle='5' showStyle='0' layerIndex='2' cache='1' hideTween='1' />
        <view csName='PanelUpdate' res='PanelUpdate' bgStyle='0' showStyle='0' layerIndex='2' cache='0' zSpace='500' />
      </panels></views>";

    const string BagScript = @"
        bag = {clicked = {}}
        function bag:onSetArgs() end
        function bag:onAppearStart() end
        function bag:onAppearDone() end
        function bag:onDisappearStart() end
        function bag:onDisappearDone() end
        function bag:onClick(go) self.clicked[#self.clicked + 1] = go end
        LuaFramework.Facade.Instance:AddObserver('ViewBase.OnInitDone', function(args) args[1].luaView = bag end)
        function clicked() return bag.clicked[1], bag.clicked[2] end";

    [Fact]
    public void ALuaViewHearsWhichButtonAndBlursOnceAndScenesGoBackThroughTheirHistory()
    {
        using TestScene scene = new TestScene();
        LuaManager lua = scene.StartLua(BagScript);
        ViewCore views = Facade.Instance.viewCore;
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.LoadXml(Views);
        views.ImportAttrisFromAssetBundle(doc);

        float far = views.uiCamera.farClipPlane;
        views.ShowView("BagPanel");
        ViewBase view = views.GetActiveView<ViewBase>("BagPanel");
        GameObject buy = new GameObject("Buy"), sell = new GameObject("Sell");
        foreach (GameObject button in new[] { buy, sell })
        {
            button.transform.SetParent(view.skinTrans);
            // AddLuaClick hooks the button so a click calls bag:onClick with that button, as the
            // order Sell, Buy shows.
            view.AddLuaClick(button);
        }
        sell.GetComponent<EventTriggerListener>().OnPointerClick(null);
        buy.GetComponent<EventTriggerListener>().OnPointerClick(null);
        Assert.Equal(new[] { "Sell", "Buy" }, lua.CallFunction("clicked").Select(go => ((GameObject)go).name));
        views.ShowView("PanelUpdate");   // deep enough to re-sort the layer
        // Re-sorting the layer must leave a single RapidBlurEffect on the background camera.
        Assert.Single(view.transform.Find("BGCamera").gameObject.GetComponents<UnityEngine.UI.Extensions.RapidBlurEffect>());
        // Kept when hidden, and hidden without its tween, it still gives the UI camera back its far plane.
        Assert.NotEqual(far, views.uiCamera.farClipPlane);
        views.HideView("BagPanel");
        Assert.Equal(far, views.uiCamera.farClipPlane);

        // Map is at the top of the history when it is shown again: it leaves it, and Back goes Battle, Home.
        foreach (string name in new[] { "HomeScene", "MapScene", "BattleScene", "MapScene" }) views.ShowView(name + ", Tests");
        views.GoBackScene();
        views.GoBackScene();
        // Two frames let the scene changes complete before currentScene is read.
        TestScene.Frames(2);
        Assert.IsType<HomeScene>(views.currentScene);
    }

    [Fact]
    public void ASortingOnItsOwnCanvasSortsAboveItsViewOnceActivated()
    {
        using TestScene scene = new TestScene();
        GameObject view = OnCanvas(scene, "View"), child = new GameObject("Child");
        // The view's sorting is set to layer "3" with base order 200.
        view.AddComponent<ViewSorting>().SetSorting("3", 200);
        child.transform.SetParent(view.transform, false);
        // The child is inactive while its Canvas and Sorting are set up, so the order is applied
        // when it is activated.
        child.SetActive(false);
        Canvas canvas = child.AddComponent<Canvas>();
        Sorting sorting = child.AddComponent<Sorting>();
        sorting.isUI = true;
        sorting.SetOrder(5);
        child.SetActive(true);
        // The child's order is the view's 200 plus its own 5.
        Assert.Equal(205, canvas.sortingOrder);
        Assert.DoesNotContain(scene.log, l => l.Contains("Exception"));
    }
}
