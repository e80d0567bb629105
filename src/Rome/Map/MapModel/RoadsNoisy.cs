/*
 * Builds and serves zigzag polylines for roads that run between pairs of centers. BuildNoisy fills
 * a per-edge cache from a seed stored on the graph, so the same graph yields the same lines each
 * time. GetRoadLine returns a copy of the cached line or, for edges without one, a straight
 * segment between the edge's two centers.
 */
using System;
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;

namespace Rome.Map.MapModel
{
    public class RoadsNoisy
    {
        /// <summary>
        /// Road segments are at most this long before jitter; NOISY_Y is the base sideways offset
        /// of each inner point.
        /// </summary>
        private const float NOISY_LEN = 20;
        private const float NOISY_Y = 6;
        
        /// <summary>
        /// Indexed by edge.id; entries stay null for edges that BuildNoisy skipped.
        /// </summary>
        public List<Vector2>[] path;
        Graph graph;

        public RoadsNoisy(Graph graph)
        {
            this.graph = graph;
            path = new List<Vector2>[graph.edges.Count];
        }

        /// <summary>
        /// 获得两点间的边缘的折线边缘
        /// </summary>
        /// <param name="cid1"></param>
        /// <param name="cid2"></param>
        /// <returns></returns>
        public List<Vector2> GetRoadLine(int cid1,int cid2) {
            //寻求边缘
            var edge = graph.GetEdgeFromCenter(graph.centers[cid1],graph.centers[cid2]);
            return GetRoadLine(edge);

        }

        public List<Vector2> GetRoadLine(Edge edge)
        {
            List<Vector2> points = new List<Vector2>();
            // A fresh list is returned even for cached lines, so callers can change it without
            // altering the cache.
            if (this.path[edge.id] == null)
            {
                //路入口无边缘无噪点
                if (edge.d0 == null)
                {
                    return null;
                }

                //路出口无边缘无噪点
                if (edge.d1 == null)
                {
                    Debug.LogError(string.Format("edge{0}没有d1点",edge.id));
                    return null;
                }

                //路有边缘无噪点
                points.Add(edge.d0.point);
                // With no cached line, falls back to a straight two-point segment from d0 to d1.
                points.Add(edge.d1.point);
            }
            else
            {
                //路有边缘有噪点
                points.AddRange(this.path[edge.id]);
            }

            return points;
        }

        /// <summary>
        /// Draws a seed from the global random state before reseeding with the graph's road seed.
        /// It reseeds with that draw at the end, so Random calls made later do not repeat the road
        /// sequence.
        /// </summary>
        public void BuildNoisy()
        {
            //通过随机数保存之前的种子
            int seed = Mathf.CeilToInt(UnityEngine.Random.value * 100000);
            
            //InitState是全局的UnityEngin.Random
            UnityEngine.Random.InitState(this.graph.noisyRoadsSeed);
            
            float len;
            int i;
            List<Vector2> points;
            Vector2 point;
            float a, tan, delta;
            
            foreach (var edge in graph.edges)
            {
                // Only road edges with both centers get a cache entry.
                if (edge == null) { continue; }
                if (!edge.hasRoad) { continue; }
                if (edge.d0 == null) { continue;}
                if (edge.d1 == null) { continue;}

                points = new List<Vector2>();
                // Number of segments: a 50-unit edge gives ceil(2.5) = 3, so points run from i = 0
                // to 3, with the two ends exact and two jittered points between.
                len = Mathf.Ceil(Vector2.Distance(edge.d1.point, edge.d0.point) / NOISY_LEN);
                for (i = 0; i <= len; i++)
                {
                    if (i == 0)
                    {
                        point = edge.d0.point;
                    }
                    else if (i == len)
                    {
                        point = edge.d1.point;
                    }
                    else
                    {
                        //获得均分点
                        point = Vector2Utils.Interpolate(edge.d1.point, edge.d0.point, (UnityEngine.Random.Range(-0.3f, 0.3f) + i) / len);

                        //加随机噪点
                        tan = (edge.d1.point.y - edge.d0.point.y) / (edge.d1.point.x - edge.d0.point.x);
                        // a is the edge's angle from the x axis folded into 0 to 90 degrees; a
                        // vertical edge gives an infinite slope and a = 90 degrees, so its offset
                        // is purely along x.
                        a = Mathf.Atan(Mathf.Abs(tan));
                        // The offset length ranges from 4.8 to 7.2.
                        delta = UnityEngine.Random.Range(0.8f, 1.2f) * NOISY_Y;

                        // Even and odd points move to opposite sides along the perpendicular to
                        // the edge, (-sin a, cos a) for positive slope and (sin a, cos a)
                        // otherwise, which produces the zigzag.
                        if (i % 2 == 0)
                        {
                            point.y += Mathf.Cos(a) * delta;
                            if (tan > 0)
                            {
                                point.x -= Mathf.Sin(a) * delta;
                            }
                            else
                            {
                                point.x += Mathf.Sin(a) * delta;
                            }
                        }
                        else
                        {
                            point.y -= Mathf.Cos(a) * delta;
                            if (tan > 0)
                            {
                                point.x += Mathf.Sin(a) * delta;
                            }
                            else
                            {
                                point.x -= Mathf.Sin(a) * delta;
                            }
                        }
                    }

                    points.Add(point);
                }
                this.path[edge.id] = points;
            }

            // Reseeds with the value drawn at the start rather than restoring the exact earlier
            // state.
            UnityEngine.Random.InitState(seed);
        }
    }
}
