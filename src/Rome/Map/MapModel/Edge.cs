/*
 * Edge joins two neighbouring Center cells (d0, d1) and runs between two Corner points (v0, v1).
 * Its flags derive water, coast, border and mountain status from the cells and corners on each
 * side. The static helpers chain a set of edges into an ordered corner loop and compute bounding
 * rectangles, either over the corner endpoints or over the two center sites a road runs between.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Rome.Map.MapModel
{
    public class Edge
    {
        public int id;
        /// <summary>
        /// d0 may be null, and Water, Water2 and Mountain treat that case as water or mountain; d1
        /// is read without a null check there.
        /// </summary>
        public Center d0, d1; // Delaunay edge
        public Corner v0, v1; // Voronoi edge

        //半边上的中点
        public Vector2 midpoint;

        //这个Edge是否有river流过
        public int river;

        //是否有道路
        public bool hasRoad;
        public int roadD0;
        public int roadD1;

        //有没有沿海
        public bool Water
        {
            get
            {
                // Any water on either side, or a missing d0, makes the edge count as water.
                return (this.d0 == null || this.d0.water || this.d1.water);
            }
        }
        //两边都沿海了
        public bool Water2
        {
            get
            {
                // Both sides must be water, and a missing d0 counts as water. An edge between
                // ocean and land is Water but not Water2.
                return ((this.d0 == null || this.d0.water) && this.d1.water);
            }
        }
        //一边沿海
        public bool Water1
        {
            get
            {
                // This is true when exactly one side is water, for example a coastline edge.
                return (this.Water && !this.Water2);
            }
        }
        //是否在地图边缘
        public bool Border
        {
            get
            {
                return (this.v0.border || this.v1.border);
            }
        }

        /// <summary>
        /// EndToEnd orders edges into a chain of corners. It starts from the first edge's two
        /// corners and repeatedly attaches an edge that touches either end of the chain, adding its
        /// far corner there. For the ring A-B, B-C, C-A it yields A, B, C. The input needs at least
        /// one edge, because es[0] is read unconditionally.
        /// </summary>
        public static Corner[] EndToEnd(Edge[] edges)
        {
            List<Corner> corners = new List<Corner>();
            List<Edge> es = new List<Edge>(edges);

            corners.Add(es[0].v0);
            corners.Add(es[0].v1);
            es.RemoveAt(0);

            // The loop runs edges.Length - 2 times. For a closed ring, the one edge left over
            // would only join the two chain ends, which are already present, so it is never added.
            int cmp1 = es.Count - 1;
            for (int n1 = 0; n1 < cmp1; n1++)
            {
                for (int n2 = 0; n2 < es.Count; n2++)
                {
                    // The first two cases grow the chain at its front and the last two at its
                    // back. The matched edge is removed so it cannot be attached twice.
                    if (es[n2].v0 == corners[0])
                    {
                        corners.Insert(0, es[n2].v1);
                        es.RemoveAt(n2);
                        break;
                    }
                    else if (es[n2].v1 == corners[0])
                    {
                        corners.Insert(0, es[n2].v0);
                        es.RemoveAt(n2);
                        break;
                    }
                    else if (es[n2].v0 == corners[corners.Count - 1])
                    {
                        corners.Add(es[n2].v1);
                        es.RemoveAt(n2);
                        break;
                    }
                    else if (es[n2].v1 == corners[corners.Count - 1])
                    {
                        corners.Add(es[n2].v0);
                        es.RemoveAt(n2);
                        break;
                    }
                }
            }

            return corners.ToArray();
        }

        public bool Mountain
        {
            get
            {
                // An edge counts as mountain if either bordering cell is a mountain, or if d0 is
                // missing.
                return d0 == null || this.d0.Mountain || this.d1.Mountain;
            }
        }

        /// <summary>
        /// 求一条边的边界
        /// </summary>
        /// <param name="edges"></param>
        /// <returns></returns>
        public static Rect GetEdgeRect(ICollection<Edge> edges)
        {
            // A null or empty collection yields Rect.zero rather than an exception.
            if (edges == null || edges.Count == 0)
            {
                return Rect.zero;
            }

            Vector2 min = Vector2.zero;
            Vector2 max = Vector2.zero;
            foreach (var e in edges)
            {
                if (e == null)
                    continue;
                // While min still equals Vector2.zero, nothing has been seeded yet, so the first
                // non-null edge sets both min and max from its two corners.
                if (min == Vector2.zero)
                {
                    min.x = Mathf.Min(e.v0.point.x, e.v1.point.x);
                    min.y = Mathf.Min(e.v0.point.y, e.v1.point.y);
                    max.x = Mathf.Max(e.v0.point.x, e.v1.point.x);
                    max.y = Mathf.Max(e.v0.point.y, e.v1.point.y);
                    continue;
                }

                if (e == null)
                    continue;
                // Each later endpoint widens the box one axis at a time. The else-if holds because
                // min and max were seeded from real points.
                if (max.y < e.v0.point.y)
                    max.y = e.v0.point.y;
                else if (min.y > e.v0.point.y)
                    min.y = e.v0.point.y;

                if (max.x < e.v0.point.x)
                    max.x = e.v0.point.x;
                else if (min.x > e.v0.point.x)
                    min.x = e.v0.point.x;

                if (max.y < e.v1.point.y)
                    max.y = e.v1.point.y;
                else if (min.y > e.v1.point.y)
                    min.y = e.v1.point.y;

                if (max.x < e.v1.point.x)
                    max.x = e.v1.point.x;
                else if (min.x > e.v1.point.x)
                    min.x = e.v1.point.x;
            }

            // For edges (1,2)-(4,3) and (5,1)-(2,6), the seed is min (1,2) and max (4,3), which
            // widens to min (1,1) and max (5,6), giving Rect(1,1,4,5).
            return new Rect(min.x, min.y, (max.x - min.x), (max.y - min.y));
        }

        /// <summary>
        /// 求一条边的边界
        /// </summary>
        /// <param name="edges"></param>
        /// <returns></returns>
        public static Rect GetRoadRect(ICollection<Edge> edges)
        {
            if (edges == null || edges.Count == 0)
            {
                return Rect.zero;
            }

            Vector2 min = Vector2.zero;
            Vector2 max = Vector2.zero;
            foreach (var e in edges)
            {
                if (e == null)
                    continue;
                if (min == Vector2.zero)
                {
                    // Unlike GetEdgeRect, this measures the road line between the two center
                    // sites, so every edge passed in needs both d0 and d1.
                    min.x = Mathf.Min(e.d0.point.x, e.d1.point.x);
                    min.y = Mathf.Min(e.d0.point.y, e.d1.point.y);
                    max.x = Mathf.Max(e.d0.point.x, e.d1.point.x);
                    max.y = Mathf.Max(e.d0.point.y, e.d1.point.y);
                    continue;
                }

                if (max.y < e.d0.point.y)
                    max.y = e.d0.point.y;
                else if (min.y > e.d0.point.y)
                    min.y = e.d0.point.y;

                if (max.x < e.d0.point.x)
                    max.x = e.d0.point.x;
                else if (min.x > e.d0.point.x)
                    min.x = e.d0.point.x;

                if (max.y < e.d1.point.y)
                    max.y = e.d1.point.y;
                else if (min.y > e.d1.point.y)
                    min.y = e.d1.point.y;

                if (max.x < e.d1.point.x)
                    max.x = e.d1.point.x;
                else if (min.x > e.d1.point.x)
                    min.x = e.d1.point.x;
            }

            return new Rect(min.x, min.y, (max.x - min.x), (max.y - min.y));
        }
    }
}
