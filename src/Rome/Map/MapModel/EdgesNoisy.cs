using LuaFramework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Rome.Map.MapModel
{
    //这个类生成noisyEdges
    public class EdgesNoisy
    {
        private const float NOISY_LINE_TRADEOFF = 0.5f;	// 0=great detail; 1=great performance

        /// <summary>
        /// Subdivision stops once either diagonal of a quad is shorter than this length.
        /// </summary>
        private const float NOISY_LINE_LEN = 18f;	// standard segment length 

        //The noisy lines are recursively subdivided until the segments are shorter than that value
        private List<Vector2>[] path; // don't interpolate these - they need to be exactly the same for adjacent triangles

        private Graph graph;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="graph"></param>
        public EdgesNoisy(Graph graph)
        {
            this.graph = graph;
        }
        /// <summary>
        /// 读取某个center的所有点（回环队列）
        /// </summary>
        /// <param name="center"></param>
        /// <returns></returns>
        public List<Vector2> GetCenterLinePt(Center center)
        {
            List<Vector2> re = new List<Vector2>();
            List<List<Vector2>> ls = new List<List<Vector2>>();
            for (int i = 0; i < center.edges.Count; i++)
            {
                List<Vector2> path_i = GetEdgeLinePt(center.edges[i]);
                if (path_i != null)
                    ls.Add(path_i);
            }
            if (ls.Count == 0)
            {
                Debug.LogWarning(string.Format("EdgesNoisy.GetCenterLine:ls长度为0,该center没有被Noisy,center.id={0},center.biome={1}", center.id, center.biome));
                return null;
            }

            ls[0].RemoveAt(0);
            re.AddRange(ls[0]);
            ls.RemoveAt(0);

            int cmp1 = ls.Count;
            for (int i = 0; i < cmp1; i++)
            {
                for (int u = 0; u < ls.Count; u++)
                {
                    if (re[re.Count - 1] == ls[u][0])
                    {
                        ls[u].RemoveAt(0);
                        re.AddRange(ls[u]);
                        ls.RemoveAt(u);
                        break;
                    }
                    else if (re[re.Count - 1] == ls[u][ls[u].Count - 1])
                    {
                        ls[u].Reverse();
                        ls[u].RemoveAt(0);
                        re.AddRange(ls[u]);
                        ls.RemoveAt(u);
                        break;
                    }
                }
            }
            return re;
        }
        /// <summary>
        /// 获得这个边的noisy点
        /// </summary>
        /// <param name="edge"></param>
        /// <returns></returns>
        public List<Vector2> GetEdgeLinePt(Edge edge)
        {
            List<Vector2> re = new List<Vector2>();

            if (path[edge.id] == null)
            {
                if (edge.v0 == null)
                {
                    Debug.Log("edge" + edge.id + "没有v0点");
                    return null;
                }
                else if (edge.v1 == null)
                {
                    Debug.Log("edge" + edge.id + "没有v1点");
                    return null;
                }
                re.Add(edge.v0.point);
                re.Add(edge.v1.point);
            }
            else
            {
                re.AddRange(path[edge.id]);
            }

            return re;
        }
        /// <summary>
        /// 生成噪点
        /// </summary>
        public void BuildNoisy()
        {
            // One value is drawn before reseeding and restored afterwards. The fixed
            // noisyEdgesSeed then gives the same borders on every build without leaving the global
            // Random sequence repeated for other callers.
            int s = Mathf.CeilToInt(UnityEngine.Random.value * 100000f);
            UnityEngine.Random.InitState(graph.noisyEdgesSeed);
            this.path = new List<Vector2>[graph.edges.Count];

            // The loop starts at 1, so graph.edges[0] never gets a noisy path.
            for (int graph_e = 1; graph_e < graph.edges.Count; graph_e++)
            {
                Edge edge = graph.edges[graph_e];
                // Are there two triangles on opposite sides of this edge?
                if (edge.d0 != null && edge.d1 != null
                    && edge.v0 != null && edge.v1 != null)
                {
                    // Edges with water on both sides keep straight lines.
                    if (edge.Water2)//如果是海洋绘图剔除此方法以节约内存
                        continue;
                    // Convert halfedge into edge segments
                    Vector2 p = Vector2Utils.Interpolate(edge.d0.point, edge.midpoint, 0.5f);
                    Vector2 q = Vector2Utils.Interpolate(edge.d1.point, edge.midpoint, 0.5f);
                    this.path[edge.id] = BuildNoisyLineSegments(edge.v0.point, p, edge.v1.point, q, NOISY_LINE_LEN);
                }
                else
                {
                    // This must be an exterior edge.
                }
            }
            UnityEngine.Random.InitState(s);
        }


        /// <summary>
        ///The noisy line is subdivided down as far as the subdivision fits
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="C"></param>
        /// <param name="D"></param>
        /// <param name="minLength"></param>
        /// <returns></returns>
        public static List<Vector2> BuildNoisyLineSegments(Vector2 A, Vector2 B,
    Vector2 C, Vector2 D,
    float minLength)
        {
            List<Vector2> points = new List<Vector2>();
            points.Add(A);

            Subdivide(points, minLength, A, B, C, D);

            points.Add(C);
            return points;
        }
        /// <summary>
        /// 细分
        /// </summary>
        /// <param name="points"></param>
        /// <param name="minLength"></param>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="C"></param>
        /// <param name="D"></param>
        static void Subdivide(List<Vector2> points, float minLength, Vector2 A, Vector2 B, Vector2 C, Vector2 D)
        {
            // Stops when either diagonal is shorter than minLength, so a short border gets no
            // extra points.
            if (Vector2.Distance(A, C) < minLength || Vector2.Distance(B, D) < minLength)
            {
                return;
            }

            // Subdivide the quadrilateral
            float p = UnityEngine.Random.Range(0.2f, 0.8f); // vertical (along A-D and B-C)
            float q = UnityEngine.Random.Range(0.2f, 0.8f); // horizontal (along A-B and D-C)

            // Midpoints
            Vector2 E = Vector2Utils.Interpolate(A, D, p);
            Vector2 F = Vector2Utils.Interpolate(B, C, p);
            Vector2 G = Vector2Utils.Interpolate(A, B, q);
            Vector2 I = Vector2Utils.Interpolate(D, C, q);

            // Central point
            Vector2 H = Vector2Utils.Interpolate(E, F, q);

            // Divide the quad into subquads, but meet at H
            float s = 1f - UnityEngine.Random.Range(-0.4f, 0.4f);
            float t = 1f - UnityEngine.Random.Range(-0.4f, 0.4f);

            // The left half goes first, then H, then the right half, so points stays ordered from
            // A to C.
            Subdivide(points, minLength, A, Vector2Utils.Interpolate(G, B, s), H, Vector2Utils.Interpolate(E, D, t));
            points.Add(H);
            Subdivide(points, minLength, H, Vector2Utils.Interpolate(F, C, s), C, Vector2Utils.Interpolate(I, D, t));
        }
    }
}
