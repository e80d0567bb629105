/*
 * Decodes a map from two byte arrays inside Unity coroutines: the first becomes a Graph of
 * corners, edges, centers, provinces and born groups, the second a GraphTile byte grid. Graph
 * decoding makes three passes over per-type decoder objects. It reads every record from the
 * ByteBuffer in stream order, then creates one model object per record, then resolves
 * cross-references by looking ids up in the finished lists. The read loops yield every 128 records
 * and the tile loop every 128 columns. Progress is therefore reported across frames, as the sum of
 * both buffers' read positions against their combined length. StartDecode runs the two decodes one
 * after the other and then fires the complete callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using Rome.Map.MapModel;
using UnityEngine;
using static LuaFramework.Delegates;

namespace Rome.Map.MapModel.Import
{
    public class Importer : MonoBehaviour
    {
        /// <summary>
        /// Receives (bytes read so far, total bytes) from SetProgress; it is optional and skipped
        /// when null.
        /// </summary>
        public NotifierIntInt progress;
        /// <summary>
        /// Called once by StartDecode after both decodes finish; it is optional and skipped when
        /// null.
        /// </summary>
        public Notifier complete;
        public Graph graph;
        public GraphTile graphTile;
        /// <summary>
        /// Buffer over the graph bytes; SetProgress reads its position, so DecodeGraph must have
        /// set it before any progress report.
        /// </summary>
        private ByteBuffer byteBuffer;
        /// <summary>
        /// The decoder arrays keep raw ids between the read pass and the fix pass of DecodeGraph;
        /// slot 0 of each stays null.
        /// </summary>
        private CenterDecoder[] centerDecoders;
        private CornerDecoder[] cornerDecoders;
        private EdgeDecoder[] edgeDecoders;
        private ProvinceDecoder[] provinceDecoders;
        private BornGroupDecoder[] bornGroupDecoders;
        /// <summary>
        /// Stays null until DecodeGraphTile starts, which is why SetProgress checks it before
        /// adding its position.
        /// </summary>
        private ByteBuffer byteBufferGT;
        /// <summary>
        /// Running sum of both buffers' read positions, updated only while a progress callback is
        /// set.
        /// </summary>
        public int progressCrt = 0;
        /// <summary>
        /// Combined byte length of both inputs, set by StartDecode; it stays 0 when DecodeGraph or
        /// DecodeGraphTile is run directly.
        /// </summary>
        public int progressMax = 0;


        /// <summary>
        /// Drops both callbacks so that any later SetProgress or OnComplete call skips them.
        /// </summary>
        void OnDestroy()
        {
            progress = null;
            complete = null;
        }

        /// <summary>
        /// Resets progress, then waits for the graph decode to finish before starting the tile
        /// decode. For inputs of 1000 and 500 bytes, the callback reaches 1000 of 1500 by the end
        /// of the graph stage and 1500 of 1500 at the end.
        /// </summary>
        public IEnumerator StartDecode(byte[] g,byte[] gt) {
            progressCrt = 0;
            progressMax = g.Length + gt.Length;

            yield return StartCoroutine(DecodeGraph(g));
            yield return StartCoroutine(DecodeGraphTile(gt));
            OnComplete();
        }
        /// <summary>
        /// Reports progress as bytes consumed; because it reads byteBuffer directly, it must only
        /// run after DecodeGraph has allocated it.
        /// </summary>
        void SetProgress() {
            if (progress != null) {
                progressCrt = byteBuffer.GetReadIndex();
                if (byteBufferGT != null) {
                    progressCrt += byteBufferGT.GetReadIndex();
                }
                progress(progressCrt, progressMax);
            }
        }

        void OnComplete() {
            if (complete != null) {
                complete();
            }
        }

        /// <summary>
        /// 解析最新地图
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public IEnumerator DecodeGraph(byte[] bytes)
        {
            // A new Graph replaces any earlier one. The header is read as width, height, name and
            // the two noise seeds, in that byte order, and the writer must use the same order.
            graph = new Graph();
            this.byteBuffer = ByteBuffer.Allocate(bytes);

            //基础属性
            graph.width = byteBuffer.ReadInt();
            graph.height = byteBuffer.ReadInt();
            graph.name = byteBuffer.ReadString();
            graph.noisyEdgesSeed = byteBuffer.ReadInt();
            graph.noisyRoadsSeed = byteBuffer.ReadInt();

            //corners
            this.cornerDecoders = new CornerDecoder[byteBuffer.ReadUshort()];
            // The ushort count includes the unused slot 0, so a count of 5 decodes records 1 to 4,
            // and a count of 0 or 1 decodes none. Records are read back to back, so each Decode
            // must consume exactly what the writer wrote, or every later field shifts.
            for (int i = 1; i < cornerDecoders.Length; i++)
            {
                cornerDecoders[i] = new CornerDecoder();
                cornerDecoders[i].Decode(byteBuffer);
                // Yields after records 128, 256 and so on, letting a frame pass before reporting
                // progress; the same pattern repeats for each record type.
                if (i % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }

            //edges
            this.edgeDecoders = new EdgeDecoder[byteBuffer.ReadUshort()];
            // Edge records follow all corner records in the stream.
            for (int i = 1; i < edgeDecoders.Length; i++)
            {
                this.edgeDecoders[i] = new EdgeDecoder();
                this.edgeDecoders[i].Decode(byteBuffer);
                if (i % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }

            //centers
            this.centerDecoders = new CenterDecoder[byteBuffer.ReadUshort()];
            // Center records come third; their size varies because land centers carry extra
            // fields.
            for (int i = 1; i < centerDecoders.Length; i++)
            {
                centerDecoders[i] = new CenterDecoder();
                centerDecoders[i].Decode(byteBuffer);
                if (i % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }

            //provinces
            this.provinceDecoders = new ProvinceDecoder[byteBuffer.ReadUshort()];
            // Province records come fourth in the stream.
            for (int i = 1; i < provinceDecoders.Length; i++)
            {
                provinceDecoders[i] = new ProvinceDecoder();
                provinceDecoders[i].Decode(byteBuffer);
                if (i % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }

            //bornGroups
            this.bornGroupDecoders = new BornGroupDecoder[byteBuffer.ReadUshort()];
            // Born group records come last, after which the buffer should be fully consumed.
            for (int i = 1; i < bornGroupDecoders.Length; i++)
            {
                bornGroupDecoders[i] = new BornGroupDecoder();
                bornGroupDecoders[i].Decode(byteBuffer);
                if (i % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }

            //create
            graph.corners = new List<Corner>();
            // The null at position 0 makes a record's list position equal its index when records
            // are stored in order. It also makes any stored reference of 0 resolve to null during
            // Fix.
            graph.corners.Add(null);
            for (int i = 1; i < cornerDecoders.Length; i++)
            {
                graph.corners.Add(cornerDecoders[i].Create());
            }

            graph.centers = new List<Center>();
            graph.centers.Add(null);
            for (int i = 1; i < centerDecoders.Length; i++)
            {
                graph.centers.Add(centerDecoders[i].Create());
            }

            graph.edges = new List<Edge>();
            graph.edges.Add(null);
            for (int i = 1; i < edgeDecoders.Length; i++)
            {
                graph.edges.Add(edgeDecoders[i].Create());
            }

            graph.provinces = new List<Province>();
            graph.provinces.Add(null);
            for (int i = 1; i < provinceDecoders.Length; i++)
            {
                graph.provinces.Add(provinceDecoders[i].Create());
            }

            graph.bornGroups = new List<BornGroup>();
            graph.bornGroups.Add(null);
            for (int i = 1; i < bornGroupDecoders.Length; i++)
            {
                graph.bornGroups.Add(bornGroupDecoders[i].Create());
            }


            //fix
            for (int i = 1; i < centerDecoders.Length; i++)
            {
                // The fix passes start only after all five lists are filled, because each Fix
                // indexes lists of other types. Running one earlier would index past the end of
                // lists still being built.
                centerDecoders[i].Fix(graph);
            }

            for (int i = 1; i < edgeDecoders.Length; i++)
            {
                edgeDecoders[i].Fix(graph);
            }

            for (int i = 1; i < cornerDecoders.Length; i++)
            {
                cornerDecoders[i].Fix(graph);
            }

            for (int i = 1; i < provinceDecoders.Length; i++)
            {
                provinceDecoders[i].Fix(graph);
            }


            for (int i = 1; i < bornGroupDecoders.Length; i++)
            {
                bornGroupDecoders[i].Fix(graph);
            }

            // A mismatch between bytes read and buffer length means the stream and the decoders
            // disagree; it is only logged, and the graph built so far is kept.
            if (byteBuffer.GetReadIndex() != byteBuffer.GetWholeBuf().Length) {
                Debug.LogError(String.Format("Import filed:读取长度{0},数据总长度{1}", byteBuffer.GetReadIndex(), byteBuffer.GetWholeBuf().Length));

            }

            // Final report after the fix passes, which do not yield.
            SetProgress();
        }
        public IEnumerator DecodeGraphTile(byte[] bytes)
        {
            // The tile grid is decoded separately from the graph and carries its own width and
            // height.
            graphTile = new GraphTile();
            this.byteBufferGT = ByteBuffer.Allocate(bytes);

            //次级属性
            graphTile.width = byteBufferGT.ReadInt();
            graphTile.height = byteBufferGT.ReadInt();

            // One byte per cell, read with x in the outer loop, so a 4 by 3 grid reads cells
            // (0,0), (0,1), (0,2), (1,0) and onward.
            graphTile.map = new byte[graphTile.width, graphTile.height];
            for (int x = 0; x < graphTile.width; x++) {
                for (int y = 0; y < graphTile.height; y++) {
                    graphTile.map[x, y] = byteBufferGT.ReadByte();
                }
                // Yields after columns 0, 128, 256 and so on, so even a narrow grid yields once.
                if (x % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }

            SetProgress();
        }
        /// <summary>
        /// Runs synchronously and touches neither buffer nor the progress state; the bytes are
        /// parsed by GraphIntro itself.
        /// </summary>
        public GraphIntro DecodeGraphIntro(byte[] bytes) {
            GraphIntro intro = new GraphIntro();
            intro.Decode(bytes);
            return intro;
        }

        /// <summary>
        /// Keeps a born group's index and the ids of its centers until the centers list exists.
        /// </summary>
        private class BornGroupDecoder
        {
            internal int index;
            internal int[] centers;

            /// <summary>
            /// Stream layout: index, center count, then that many center ids, all read as ushort.
            /// </summary>
            public void Decode(ByteBuffer byteBuffer)
            {
                index = byteBuffer.ReadUshort();
                var cLen = byteBuffer.ReadUshort();
                centers = new int[cLen];
                for (int i = 0; i < centers.Length; i++)
                {
                    centers[i] = byteBuffer.ReadUshort();
                }
            }

            /// <summary>
            /// Only the index is known at creation; the centers are linked in Fix.
            /// </summary>
            public BornGroup Create()
            {
                var bornGroup = new BornGroup(index);
                return bornGroup;
            }

            /// <summary>
            /// Replaces the group's center list with the resolved centers in stored order; an id of
            /// 0 adds a null entry.
            /// </summary>
            public void Fix(Graph graph)
            {
                var bornGroup = graph.bornGroups[this.index];
                bornGroup.centers = new List<Center>();
                for (int i = 0; i < centers.Length; i++)
                {
                    bornGroup.centers.Add(graph.centers[centers[i]]);
                }
            }
        }

        /// <summary>
        /// Keeps a province's index, capital id, name id and center ids until every center exists.
        /// </summary>
        private class ProvinceDecoder
        {
            internal int index;
            internal int[] centers;
            internal int capital;
            internal int name;

            /// <summary>
            /// Stream layout: index, capital, name, center count, then the center ids, all read as
            /// ushort.
            /// </summary>
            public void Decode(ByteBuffer byteBuffer)
            {
                index = byteBuffer.ReadUshort();
                capital = byteBuffer.ReadUshort();
                name = byteBuffer.ReadUshort();
                var cLen = byteBuffer.ReadUshort();
                centers = new int[cLen];
                for (int i = 0; i < centers.Length; i++)
                {
                    centers[i] = byteBuffer.ReadUshort();
                }
            }

            /// <summary>
            /// Copies the numeric name id; capital and centers need the center list, so they wait
            /// for Fix.
            /// </summary>
            public Province Create()
            {
                var province = new Province(index);
                province.name = name;
                return province;
            }

            public void Fix(Graph graph)
            {
                var province = graph.provinces[this.index];
                province.centers = new List<Center>();
                for (int i = 0; i < centers.Length; i++)
                {
                    province.centers.Add(graph.centers[centers[i]]);
                }
                // A capital id of 0 leaves the province's capital null.
                province.capital = graph.centers[capital];
            }
        }
        /// <summary>
        /// Reads one corner record and later turns its corner, edge and center ids into object
        /// references.
        /// </summary>
        private class CornerDecoder
        {
            public int index;
            public Vector2 point;
            public bool ocean;
            public bool water;
            public bool coast;
            public bool border;
            public float elevation;
            public float moisture;
            public int[] touches;
            public int[] protrudes;
            public int[] adjacent;
            public int river;
            public int downslope;
            public int watershed;
            public int watershed_size;

            public void Decode(ByteBuffer byteBuffer)
            {
                index = byteBuffer.ReadUshort();
                point = new Vector2();
                point.x = byteBuffer.ReadFloat();
                point.y = byteBuffer.ReadFloat();
                // The flags are stored as water, ocean, coast, border, which differs from the
                // field declaration order.
                water = byteBuffer.ReadBool();
                ocean = byteBuffer.ReadBool();
                coast = byteBuffer.ReadBool();
                border = byteBuffer.ReadBool();
                elevation = byteBuffer.ReadFloat();
                moisture = byteBuffer.ReadFloat();

                // Three id lists follow, in the order adjacent corners, protruding edges, touched
                // centers, each prefixed by a ushort count.
                var adjLen = byteBuffer.ReadUshort();
                adjacent = new int[adjLen];
                for (int i=0;i< adjacent.Length;i++) {
                    adjacent[i] = byteBuffer.ReadUshort();
                }

                var proLen = byteBuffer.ReadUshort();
                protrudes = new int[proLen];
                for (int i = 0; i < protrudes.Length; i++)
                {
                    protrudes[i] = byteBuffer.ReadUshort();
                }

                var touLen = byteBuffer.ReadUshort();
                touches = new int[touLen];
                for (int i = 0; i < touches.Length; i++)
                {
                    touches[i] = byteBuffer.ReadUshort();
                }
                // river stays a plain number on the Corner, while downslope and watershed are
                // corner ids resolved in Fix. The trailing watershed size is read with ReadInt
                // rather than ReadUshort.
                river = byteBuffer.ReadUshort();
                downslope = byteBuffer.ReadUshort();
                watershed = byteBuffer.ReadUshort();
                watershed_size = byteBuffer.ReadInt();
            }

            /// <summary>
            /// Copies the scalar fields; the lists and the downslope and watershed links are left
            /// for Fix.
            /// </summary>
            public Corner Create()
            {
                Corner corner = new Corner();
                corner.id = index;
                corner.point = point;
                corner.ocean = ocean;
                corner.water = water;
                corner.coast = coast;
                corner.border = border;
                corner.elevation = elevation;
                corner.moisture = moisture;
                corner.river = river;
                corner.watershed_size = watershed_size;
                return corner;
            }

            public void Fix(Graph graph)
            {
                // Looks the corner up by its own decoded index, not by loop position.
                var corner = graph.corners[this.index];

                corner.touches = new List<Center>();
                for (int i = 0; i < touches.Length; i++)
                {
                    corner.touches.Add(graph.centers[touches[i]]);
                }

                corner.protrudes = new List<Edge>();
                for (int i = 0; i < protrudes.Length; i++)
                {
                    corner.protrudes.Add(graph.edges[protrudes[i]]);
                }

                corner.adjacent = new List<Corner>();
                for (int i = 0; i < adjacent.Length; i++)
                {
                    corner.adjacent.Add(graph.corners[adjacent[i]]);
                }

                // A downslope or watershed id of 0 resolves to null.
                corner.downslope = graph.corners[downslope];
                corner.watershed = graph.corners[watershed];
            }
        }

        /// <summary>
        /// Keeps an edge's two center ids (d0, d1), two corner ids (v0, v1) and road data until the
        /// lists exist.
        /// </summary>
        private class EdgeDecoder
        {
            public int index;
            public int d0, d1;
            public int v0, v1;
            public Vector2 midpoint;
            public int river;
            public bool hasRoad;
            public int roadD0;
            public int roadD1;


            public void Decode(ByteBuffer byteBuffer)
            {
                index = byteBuffer.ReadUshort();
                d0 = byteBuffer.ReadUshort();
                d1 = byteBuffer.ReadUshort();
                v0 = byteBuffer.ReadUshort();
                v1 = byteBuffer.ReadUshort();
                midpoint = new Vector2();
                midpoint.x = byteBuffer.ReadFloat();
                midpoint.y = byteBuffer.ReadFloat();
                river = byteBuffer.ReadUshort();
                // The two road ids are in the stream only when the flag is set; otherwise they
                // stay 0.
                hasRoad = byteBuffer.ReadBool();
                if (hasRoad)
                {
                    roadD0=byteBuffer.ReadUshort();
                    roadD1=byteBuffer.ReadUshort();
                }
            }

            /// <summary>
            /// roadD0 and roadD1 are copied as raw ids and are not resolved to objects in Fix.
            /// </summary>
            public Edge Create()
            {
                Edge edge = new Edge();
                edge.id = index;
                edge.midpoint = midpoint;
                edge.river = river;
                edge.hasRoad = hasRoad;
                edge.roadD0 = roadD0;
                edge.roadD1 = roadD1;
                return edge;
            }

            /// <summary>
            /// A center or corner id of 0 becomes null here; Province.GetEdges and RoadsNoisy treat
            /// a null d0 or d1 as an edge on the map border.
            /// </summary>
            public void Fix(Graph graph)
            {
                var edge = graph.edges[this.index];

                edge.d0 = graph.centers[d0];
                edge.d1 = graph.centers[d1];
                edge.v0 = graph.corners[v0];
                edge.v1 = graph.corners[v1];
            }
        }

        /// <summary>
        /// Keeps one center's geometry, adjacency ids and, for land, gameplay values until the
        /// lists exist.
        /// </summary>
        private class CenterDecoder
        {
            public int index;
            public Vector2 point;
            public Biome biome;
            public bool water;
            public bool ocean;
            public bool coast;
            public bool border;
            public float elevation;
            public float moisture;
            public int[] neighbors;
            public int[] edges;
            public int[] corners;
            public int landLv;
            public int provinceId;
            public bool capital;
            public int bornId;
            public int product;
            public int name;
            public int npc;
            public int people;
            public int[] buildings;
            public int out_reservist;
            public int max_reservist;
            public int atk;
            public int dfd;
            public int hp;

            public void Decode(ByteBuffer byteBuffer)
            {
                index = byteBuffer.ReadUshort();
                point = new Vector2();
                point.x = byteBuffer.ReadFloat();
                point.y = byteBuffer.ReadFloat();
                water = byteBuffer.ReadBool();
                ocean = byteBuffer.ReadBool();
                coast = byteBuffer.ReadBool();
                border = byteBuffer.ReadBool();
                // The biome is stored as a ushort and cast straight to Biome.
                biome = (Biome)byteBuffer.ReadUshort();
                elevation = byteBuffer.ReadFloat();
                moisture = byteBuffer.ReadFloat();

                // The adjacency lists are stored as corners, edges, then neighbors, each with a
                // ushort count.
                var corLen = byteBuffer.ReadUshort();
                corners = new int[corLen];
                for (int i = 0; i < corners.Length; i++) {
                    corners[i] = byteBuffer.ReadUshort();
                }

                var edgLen = byteBuffer.ReadUshort();
                edges = new int[edgLen];
                for (int i = 0; i < edges.Length; i++)
                {
                    edges[i] = byteBuffer.ReadUshort();
                }

                var nLen = byteBuffer.ReadUshort();
                neighbors = new int[nLen];
                for (int i = 0; i < neighbors.Length; i++)
                {
                    neighbors[i] = byteBuffer.ReadUshort();
                }

                // The land block is present only for non-water centers. Water centers keep the
                // defaults: 0 for numbers, false for capital and null for buildings.
                if (!water)
                {
                    landLv= byteBuffer.ReadUshort();
                    provinceId = byteBuffer.ReadUshort();
                    capital = byteBuffer.ReadBool();
                    bornId = byteBuffer.ReadUshort();
                    product = byteBuffer.ReadUshort();
                    name = byteBuffer.ReadUshort();
                    // npc and the last five land values are read with ReadUint and cast to int.
                    npc = (int) byteBuffer.ReadUint();
                    people = byteBuffer.ReadUshort();
                    
                    var buildLen = byteBuffer.ReadUshort();
                    // A zero count leaves buildings null rather than an empty array, so
                    // Center.buildings is null for land centers without buildings.
                    if (buildLen > 0) {
                        buildings = new int[buildLen];
                        for (int i = 0; i < buildings.Length; i++)
                        {
                            buildings[i] = byteBuffer.ReadUshort();
                        }
                    }
                    
                    out_reservist = (int)byteBuffer.ReadUint();
                    max_reservist = (int)byteBuffer.ReadUint();
                    atk = (int)byteBuffer.ReadUint();
                    dfd = (int)byteBuffer.ReadUint();
                    hp = (int)byteBuffer.ReadUint();
                }
            }

            /// <summary>
            /// Copies every scalar and hands over the buildings array itself; landLv becomes
            /// center.lv.
            /// </summary>
            public Center Create()
            {
                Center center = new Center();
                center.id = index;
                center.point = point;
                center.biome = biome;
                center.water = water;
                center.ocean = ocean;
                center.coast = coast;
                center.border = border;

                center.elevation = elevation;
                center.moisture = moisture;

                center.lv = landLv;
                center.provinceId = provinceId;
                center.capital = capital;
                center.bornId = bornId;
                center.product = product;
                center.name = name;
                center.npc = npc;
                center.people = people;
                center.buildings = buildings;
                center.out_reservist = out_reservist;
                center.max_reservist = max_reservist;
                center.atk = atk;
                center.dfd = dfd;
                center.hp = hp;
                return center;
            }

            /// <summary>
            /// Rebuilds the neighbor, edge and corner lists from ids; any id of 0 adds a null
            /// entry.
            /// </summary>
            public void Fix(Graph graph)
            {
                var center = graph.centers[this.index];

                center.neighbors = new List<Center>();
                for (int i = 0; i < neighbors.Length; i++)
                {
                    center.neighbors.Add(graph.centers[neighbors[i]]);
                }

                center.edges = new List<Edge>();
                for (int i = 0; i < edges.Length; i++)
                {
                    center.edges.Add(graph.edges[edges[i]]);
                }

                center.corners = new List<Corner>();
                for (int i = 0; i < corners.Length; i++)
                {
                    center.corners.Add(graph.corners[corners[i]]);
                }
            }
        }
    }
}
