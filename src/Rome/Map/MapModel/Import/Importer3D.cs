/*
 * Loads three text assets for a map id and decodes them over several frames in a coroutine. The
 * first two are passed to an Importer component, which builds the graph and tile structures. The
 * third is a binary stream parsed here into a Graph3D holding center objects, sky objects,
 * mountains, per-center buildings and rivers. Progress is reported as bytes consumed by the
 * Importer plus bytes read from the local buffer, out of the byte total of all three assets. When
 * decoding ends, complete fires and the temporary Importer is destroyed. Callbacks must be set
 * before StartImport to receive anything.
 */
using Rome.Map.MapModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Rome.Map.MapModel.Import
{
    public class Importer3D : MonoBehaviour
    {
        /// <summary>
        /// 进度回调
        /// </summary>
        public LuaFramework.Delegates.NotifierIntInt progress;
        /// <summary>
        /// 解码完毕回调
        /// </summary>
        public LuaFramework.Delegates.Notifier complete;

        /// <summary>
        /// Output of the 3D pass; assigned when DecodeGraph starts and fully filled only when
        /// complete fires.
        /// </summary>
        public Graph3D graph3D;
        /// <summary>
        /// 高度、山、建筑物解码器
        /// </summary>
        private LuaFramework.ByteBuffer byteBuffer;
        /// <summary>
        /// 图结构、地块 解码器
        /// </summary>
        private Importer importer;
        /// <summary>
        /// 进度
        /// </summary>
        private int progressCrt;
        /// <summary>
        /// Sum of the byte lengths of all assets; progressCrt is recomputed from the two decoders'
        /// read positions on every report.
        /// </summary>
        private int progressMax;

        protected void OnDestroy()
        {
            // Dropping the delegates releases the references this component holds to its
            // subscribers.
            progress = null;
            complete = null;
        }

        /// <summary>
        /// 开始解码
        /// </summary>
        public void StartImport(int mapid)
        {
            LuaFramework.ResourceManager manager = LuaFramework.Facade.Instance.GetManager<LuaFramework.ResourceManager>("ResourceManager");
            // For map 12 this requests "12", "12_tile" and "12_3d" from the bundle "map12";
            // StartDecode relies on this order by index.
            string[] asset ={ mapid.ToString(),mapid+"_tile",mapid+"_3d" };
            TextAsset[] assetTmp = manager.LoadAsset<TextAsset>("map" + mapid,
                asset,
                false, false, false);
            StartCoroutine(StartDecode(assetTmp));
        }

        /// <summary>
        /// Expects at least three assets ordered graph, tile, 3D; fewer would fail on indexing.
        /// </summary>
        public IEnumerator StartDecode(TextAsset[] assets)
        {
            progressCrt = 0;
            progressMax = 0;
            for (int i = 0; i < assets.Length; i++)
            {
                // For example, sizes 1000, 500 and 2000 give progressMax 3500.
                progressMax += assets[i].bytes.Length;
            }

            // The Importer is attached to this same game object, so its coroutine shares this
            // object's lifetime, and its progress events are forwarded to SetProgress.
            importer = gameObject.AddComponent<Importer>();
            importer.progress += OnImporterProgress;
            // The 3D pass waits for this stage because DecodeGraph needs importer.graph and
            // importer.graphTile.
            yield return StartCoroutine(importer.StartDecode(assets[0].bytes, assets[1].bytes));
            yield return StartCoroutine(DecodeGraph(assets[2].bytes, importer.graph, importer.graphTile));
            OnComplete();
        }

        /// <summary>
        /// The Importer's own counts are ignored; SetProgress rebuilds the combined figure.
        /// </summary>
        private void OnImporterProgress(int crt, int max)
        {
            SetProgress();
        }

        private void SetProgress()
        {
            if (progress != null)
            {
                // byteBuffer is still null during the first stage. With 1500 bytes done by the
                // Importer and read index 400 here, the report is 1900 of 3500.
                progressCrt = importer.progressCrt;
                if (byteBuffer != null)
                {
                    progressCrt += byteBuffer.GetReadIndex();
                }
                progress(progressCrt, progressMax);
            }
        }

        private void OnComplete()
        {
            if (complete != null)
            {
                complete();
            }
            // Unity's object truth check also treats an already destroyed component as false.
            if (importer)
            {
                GameObject.Destroy(importer);
                importer = null;
            }
        }

        /// <summary>
        /// 解码3dPak
        /// </summary>
        private IEnumerator DecodeGraph(byte[] bytes, Graph graph, GraphTile graphTile)
        {
            this.byteBuffer = LuaFramework.ByteBuffer.Allocate(bytes);
            this.graph3D = new Graph3D(graph, graphTile);
            graph3D.centerObjects = new List<Graph3D.CenterObject>();
            // Each list section starts with an unsigned 16-bit count, so it holds at most 65535
            // records.
            int length = byteBuffer.ReadUshort();
            for (int i = 0; i < length; i++)
            {
                Graph3D.CenterObject obj = new Graph3D.CenterObject();
                obj.id = byteBuffer.ReadUshort();
                obj.x = byteBuffer.ReadFloat();
                obj.y = byteBuffer.ReadFloat();
                obj.z = byteBuffer.ReadFloat();
                obj.rotationY = byteBuffer.ReadFloat();
                obj.rotationX = byteBuffer.ReadFloat();
                obj.scale = byteBuffer.ReadFloat();
                obj.ani = byteBuffer.ReadBool();
                // The four animation fields are present in the stream only when the flag is true;
                // the read order must match the writer exactly.
                if (obj.ani)
                {
                    obj.aniSpeed = byteBuffer.ReadFloat();
                    obj.aniIdleTime = byteBuffer.ReadFloat();
                    obj.sizeX = byteBuffer.ReadFloat();
                    obj.sizeZ = byteBuffer.ReadFloat();
                }
                graph3D.centerObjects.Add(obj);
                // Yields after records 0, 128, 256 and so on, letting a frame pass and refreshing
                // progress.
                if (i%128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }
            graph3D.skyObjects = new List<Graph3D.SkyObject>();
            length = byteBuffer.ReadUshort();
            for (int i = 0; i < length; i++)
            {
                Graph3D.SkyObject obj = new Graph3D.SkyObject();
                obj.id = byteBuffer.ReadUshort();
                obj.yMin = byteBuffer.ReadFloat();
                obj.yMax = byteBuffer.ReadFloat();
                obj.rotation = byteBuffer.ReadFloat();
                obj.scale = byteBuffer.ReadFloat();
                obj.speed = byteBuffer.ReadFloat();
                obj.turn = byteBuffer.ReadBool();
                graph3D.skyObjects.Add(obj);
                if (i % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }
            graph3D.mountains = new List<Graph3D.Mountain>();
            length = byteBuffer.ReadUshort();
            for (int i = 0; i < length; i++)
            {
                Graph3D.Mountain obj = new Graph3D.Mountain();
                obj.tId = byteBuffer.ReadUshort();
                obj.hId = byteBuffer.ReadUshort();
                obj.x = byteBuffer.ReadFloat();
                obj.y = byteBuffer.ReadFloat();
                obj.w = byteBuffer.ReadFloat();
                obj.h = byteBuffer.ReadFloat();
                obj.height = byteBuffer.ReadFloat();
                obj.heightReverseX = byteBuffer.ReadBool();
                obj.heightReverseY = byteBuffer.ReadBool();
                graph3D.mountains.Add(obj);
                if (i % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }
            // Buildings carry no count: one record is read for each center from index 1 whose lv
            // is non-zero, so array slots for index 0 and lv 0 stay null.
            length = graph.centers.Count;
            graph3D.builds = new Graph3D.Building[length];

            for (int i = 1; i < length; i++)
            {
                if (graph.centers[i].lv == 0)
                {
                    continue;
                }
                graph3D.builds[i] = new Graph3D.Building();
                graph3D.builds[i].rId = byteBuffer.ReadUshort();
                graph3D.builds[i].scale = byteBuffer.ReadFloat();
                graph3D.builds[i].rotation = byteBuffer.ReadFloat();
                // Here a yield happens only when the index is a multiple of 128 and that center
                // has a building record.
                if (i % 128 == 0)
                {
                    yield return null;
                    SetProgress();
                }
            }

            graph3D.rivers = new List<Graph3D.River>();
            length = byteBuffer.ReadUshort();
            // Rivers are decoded without yielding; progress is reported once after them.
            for (int i = 0; i < length; i++)
            {
                graph3D.rivers.Add(DecodeRiver(byteBuffer));
            }
            SetProgress();
        }

        /// <summary>
        /// Record layout: ushort id, int lv, int corner count, then that many int corner indices.
        /// </summary>
        private Graph3D.River DecodeRiver(LuaFramework.ByteBuffer byteBuffer)
        {
            Graph3D.River river = new Graph3D.River();
            river.id = byteBuffer.ReadUshort();
            river.lv = byteBuffer.ReadInt();
            int cornerSize = byteBuffer.ReadInt();
            river.corners = new List<int>();
            for (int i = 0; i < cornerSize; i++)
            {
                river.corners.Add(byteBuffer.ReadInt());
            }
            return river;
        }
    }
}
