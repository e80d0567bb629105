/*
 * Center models one polygonal map cell: the site point, its neighbouring cells, its border edges
 * and its outline corners, plus terrain flags and game values. Its query methods filter the cell's
 * edges by the Edge flags hasRoad, Water, Water2 and Mountain. GetEdge finds the edge shared with
 * a given neighbour, and roadNeighbors builds on it. The geometry helpers give a bounding
 * rectangle and an even-odd point-in-polygon test over the corners or a supplied noisy outline.
 * Graph.FindPath uses marketCenter on every cell as scratch space for its search, so that field is
 * shared state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace Rome.Map.MapModel
{
    public class Center
    {
        public int id;
        /// <summary>
        /// This is the cell's site point, not a polygon vertex; Graph's nearest-road test and
        /// Edge.GetRoadRect measure between the site points of two neighbouring centers.
        /// </summary>
        public Vector2 point; // location

        public List<Center> neighbors = new List<Center>();
        public List<Edge> edges = new List<Edge>();
        /// <summary>
        /// PointInside reads corners in list order as the polygon outline, so the list must run
        /// around the boundary; GetRect reads corners[0], so it needs at least one corner.
        /// </summary>
        public List<Corner> corners = new List<Corner>();

        public Biome biome;

        public bool water; // lake or ocean
        public bool ocean; // ocean
        public bool coast; // land polygon touching an ocean
        public bool border; // at the edge of the map
        public float elevation; // 0.0-1.0
        public float moisture; // 0.0-1.0
        public int lv;
        public int provinceId;
        public bool capital;
        public int bornId;
        public int product;
        public int name;
        public int npc;
        public int people;
        public int[] buildings;

        public int out_reservist; // 预备兵
        public int max_reservist; // 预备兵
        public int atk;	// 攻击
        public int dfd; // 防御
        public int hp; // 生命

        public bool market;  //集市
        /// <summary>
        /// Graph.FindPath clears this on the centers and reuses it as the search's parent link, so
        /// any value stored here is overwritten by a path search.
        /// </summary>
        public Center marketCenter;  //连接集市的center

        public bool Mountain
        {
            get
            {
                return biome == Biome.Mountain;
            }
        }

        public int buildingCount
        {
            get
            {
                // A null buildings array counts as zero buildings, not as an error.
                if (buildings == null)
                    return 0;
                return buildings.Length;
            }
        }

        //获得有路和邻居
        private List<Center> _roadNeighbors;
        /// <summary>
        /// The list is built on first access and then reused, so road changes made to edges after
        /// that first read do not appear in it.
        /// </summary>
        public List<Center> roadNeighbors
        {
            get
            {
                if (this._roadNeighbors == null)
                {
                    this._roadNeighbors = new List<Center>();
                    // Each neighbour is matched to its shared edge through GetEdge, a scan of
                    // edges, so building the list costs about neighbours times edges.
                    for (int i = 0; i < neighbors.Count; i++)
                    {
                        Edge e = GetEdge(neighbors[i]);
                        if (e != null && e.hasRoad)
                        {
                            this._roadNeighbors.Add(neighbors[i]);
                        }
                    }
                }
                return this._roadNeighbors;
            }
        }

        public int GetRoadCount()
        {
            int count = 0;
            for (int i = 0; i < this.edges.Count; i++)
            {
                if (this.edges[i].hasRoad)
                {
                    count++;
                }
            }
            return count;
        }


        public string GetName()
        {
            return CSharpSingle<LandNameList>.Instance.GetName(name);
        }

        /// <summary>
        /// The box starts at the first corner and grows from there. For corners (2,5), (8,1), (4,9)
        /// it ends with min (2,1) and max (8,9), giving Rect(2,1,6,8).
        /// </summary>
        public Rect GetRect()
        {
            Vector2 v_m = this.corners[0].point;
            Vector2 v_M = this.corners[0].point;
            for (int i = 1; i < this.corners.Count; ++i)
            {
                // The else-if is enough because the box starts at a real corner, so a value that
                // raises the maximum cannot also be below the minimum.
                if (v_M.y < this.corners[i].point.y)
                    v_M.y = this.corners[i].point.y;
                else if (v_m.y > this.corners[i].point.y)
                    v_m.y = this.corners[i].point.y;

                if (v_M.x < this.corners[i].point.x)
                    v_M.x = this.corners[i].point.x;
                else if (v_m.x > this.corners[i].point.x)
                    v_m.x = this.corners[i].point.x;
            }
            return new Rect(v_m.x, v_m.y, (v_M.x - v_m.x), (v_M.y - v_m.y));
        }
        /// <summary>
        /// 获得中心点的corner
        /// </summary>
        /// <returns></returns>
        public Vector2[] GetCornerPts()
        {
            Vector2[] vs = new Vector2[this.corners.Count];
            for (int i = 0; i < this.corners.Count; i++)
            {
                vs[i] = new Vector2(this.corners[i].point.x, this.corners[i].point.y);
            }
            return vs;
        }
        /// <summary>
        /// 获得有路的边
        /// </summary>
        /// <returns></returns>
        public List<Edge> GetRoad()
        {
            List<Edge> re = new List<Edge>();
            for (int i = 0; i < this.edges.Count; i++)
            {
                if (this.edges[i].hasRoad)
                {
                    re.Add(edges[i]);
                }
            }
            return re;
        }
        /// <summary>
        /// 获得没有路的边
        /// </summary>
        /// <returns></returns>
        public List<Edge> GetNotRoad(bool excludeMountine)
        {
            List<Edge> re = new List<Edge>();
            for (int i = 0; i < this.edges.Count; i++)
            {
                // When excludeMountine is true, edges that count as Mountain are dropped before
                // the road check; Edge.Mountain also counts an edge with no d0.
                if (excludeMountine)
                {
                    if (this.edges[i].Mountain)
                        continue;
                }
                if (!this.edges[i].hasRoad)
                {
                    re.Add(edges[i]);
                }
            }
            return re;
        }
        /// <summary>
        /// 获得有路且不是水的边
        /// </summary>
        /// <returns></returns>
        public List<Edge> GetRoadNotWater()
        {
            List<Edge> re = new List<Edge>();
            for (int i = 0; i < this.edges.Count; i++)
            {
                // Water is true if either side is water or d0 is missing, so this keeps only roads
                // with land on both sides.
                if (this.edges[i].hasRoad && !this.edges[i].Water)
                {
                    re.Add(edges[i]);
                }
            }
            return re;
        }
        /// <summary>
        /// 获得有路且不是海的边
        /// </summary>
        /// <returns></returns>
        public List<Edge> GetRoadNotWater2()
        {
            List<Edge> re = new List<Edge>();
            for (int i = 0; i < this.edges.Count; i++)
            {
                // Water2 needs water on both sides, so unlike GetRoadNotWater this keeps roads
                // along a coast.
                if (this.edges[i].hasRoad && !this.edges[i].Water2)
                {
                    re.Add(edges[i]);
                }
            }
            return re;
        }
        /// <summary>
        /// 获得没有路且不是水的边
        /// </summary>
        /// <returns></returns>
        public List<Edge> GetNotRoadNotWater()
        {
            List<Edge> re = new List<Edge>();
            for (int i = 0; i < this.edges.Count; i++)
            {
                if (!this.edges[i].hasRoad && !this.edges[i].Water)
                {
                    re.Add(edges[i]);
                }
            }
            return re;
        }
        /// <summary>
        /// 通过两个邻居获得Edge
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public Edge GetEdge(Center r)
        {
            foreach (Edge e in this.edges)
            {
                // This returns the first edge that has r on either side, or null when r is not
                // adjacent to this center.
                if (e.d0 == r || e.d1 == r)
                {
                    return e;
                }
            }
            return null;
        }
        #region 包 含
        /// <summary>
        /// These caches are filled once by InitCornerXY on the first test without noisy points, and
        /// are not rebuilt if corners changes afterwards.
        /// </summary>
        [NonSerialized]
        private float[] cornersX;
        [NonSerialized]
        private float[] cornersY;

        private float[] GetCornersX()
        {
            if (this.cornersX == null)
                InitCornerXY();
            return this.cornersX;
        }

        private float[] GetCornersY()
        {
            if (this.cornersY == null)
                InitCornerXY();
            return this.cornersY;
        }
        void InitCornerXY()
        {
            this.cornersX = new float[this.corners.Count];
            this.cornersY = new float[this.corners.Count];

            for (int i = 0; i < this.corners.Count; ++i)
            {
                this.cornersX[i] = this.corners[i].point.x;
                this.cornersY[i] = this.corners[i].point.y;
            }
        }

        /// <summary>
        /// This is an even-odd ray test: each crossing of a boundary segment left of the point
        /// flips result. For the square (0,0),(10,0),(10,10),(0,10) and the point (5,5), only the
        /// segment at x=0 crosses left of it, so the result is true. Noisy points are copied into
        /// new arrays on every call; with null it falls back to the cached corners.
        /// </summary>
        public bool PointInside(float x, float y, List<Vector2> noisyPts = null)
        {
            float[] xArray, yArray;
            if (noisyPts != null)
            {
                xArray = new float[noisyPts.Count];
                yArray = new float[noisyPts.Count];
                for (int i = 0; i < noisyPts.Count; ++i)
                {
                    xArray[i] = noisyPts[i].x;
                    yArray[i] = noisyPts[i].y;
                }
            }
            else
            {
                xArray = this.GetCornersX();
                yArray = this.GetCornersY();
            }
            int polySides = xArray.Length;
            // j starts at the last vertex, so the first segment tested is the closing one from the
            // last vertex back to vertex 0; with no vertices the loop does not run and the result
            // is false.
            int j = polySides - 1;

            bool result = false;
            for (int i = 0; i < polySides; ++i)
            {
                // The half-open test, with one end strictly below y and the other at or above it,
                // counts a vertex lying exactly on the ray once and not twice, and it ensures the
                // two y values differ before the division below.
                bool cond = ((yArray[i] < y && yArray[j] >= y)
                || (yArray[j] < y && yArray[i] >= y));
                if (cond)
                {
                    if (xArray[i] <= x || xArray[j] <= x)
                    {
                        // This is the x of the segment at height y; the crossing counts only when
                        // it lies strictly left of the point.
                        result ^= (xArray[i] + (y - yArray[i]) / (yArray[j] - yArray[i]) * (xArray[j] - xArray[i]) < x);
                    }
                }
                j = i;
            }
            return result;
        }
        #endregion
    }
}
