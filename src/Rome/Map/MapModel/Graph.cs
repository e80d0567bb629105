/*
 * Graph holds the whole map: the lists of centers, corners and edges, and builds its noisy edge
 * and road data once on request. FindPath does a breadth-first search over road edges only, using
 * each Center's marketCenter as the parent pointer and then walking those pointers back from the
 * target. The lookups turn a map position into a cell, by point-in-polygon with optional noisy
 * outlines and nudging retries, and then into the nearest edge or road by perpendicular distance.
 * The loops over centers here start at index 1.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using LuaFramework;

namespace Rome.Map.MapModel
{
    public class Graph
    {
        public int width;
        public int height;
        public string name;
        /// <summary>
        /// EdgesNoisy.BuildNoisy seeds UnityEngine.Random with this value, so the same seed
        /// reproduces the same noisy borders; it reseeds Random afterwards.
        /// </summary>
        public int noisyEdgesSeed;
        public int noisyRoadsSeed;
        /// <summary>
        /// The int overloads FindPath(int,int) and GetEdgeFromCenter(int,int) use their arguments
        /// directly as indexes into this list.
        /// </summary>
        public List<Center> centers;
        public List<Corner> corners;
        public List<Edge> edges;
        public List<Province> provinces;
        public List<BornGroup> bornGroups;

        /// <summary>
        /// 噪点可视化类
        /// </summary>
        //EdgesNoisy储存着生成的噪点数据
        public EdgesNoisy edgesNoisy;

        /// <summary>
        /// This stays null until NoisyRoads runs.
        /// </summary>
        public RoadsNoisy roadsNoisy;

        #region NOISY

        public void NoisyRoads()
        {
            // NoisyRoads builds at most once; once roadsNoisy is set, later calls return
            // immediately.
            if (this.roadsNoisy != null)
                return;
            this.roadsNoisy = new RoadsNoisy(this);
            this.roadsNoisy.BuildNoisy();
        }

        public void NoisyEdges()
        {
            if (this.edgesNoisy != null)
                return;
            // Until this runs, edgesNoisy is null and GetCenterByPoint ignores its noisy flag.
            this.edgesNoisy = new EdgesNoisy(this);
            this.edgesNoisy.BuildNoisy();
        }
        #endregion
        /// <summary>
        /// 计算从一个中心点到另一个点要经过的点
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public List<Center> FindPath(int from, int to)
        {
            return this.FindPath(this.centers[from], this.centers[to]);
        }
        internal List<Center> FindPath(Center from, Center to)
        {
            // A path from a center to itself is returned as two entries, the same center twice.
            if (from == to)
            {
                List<Center> r = new List<Center>();
                r.Add(from);
                r.Add(to);
                return r;
            }

            // marketCenter serves as the visited mark and parent link, so it must be cleared
            // before each search; this overwrites whatever other code stored in it.
            this.MarketCenterNull();
            List<Center> temp = new List<Center>();
            temp.Add(from);
            Center firstNeighbor = this.FindNeighbor(temp, to);
            if (firstNeighbor != null)
            {
                temp.Clear();
                Center s = to;
                // Walking the parent links back from to builds the path front-first. With roads
                // A-B and B-C, the search sets B.marketCenter to A and C.marketCenter to B, so the
                // walk gives A, B, C.
                while (true)
                {
                    temp.Insert(0, s);
                    if (s == from)
                        break;
                    s = s.marketCenter;
                }
                return temp;
            }
            // When no road connects the two centers, the search runs out of centers and this
            // returns null.
            return null;
        }
        /// <summary>
        /// 计算到此出的marketCenter
        /// </summary>
        /// <param name="cList"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        private Center FindNeighbor(List<Center> cList, Center to)
        {
            // Each call handles one breadth-first layer: cList is the current frontier and ls
            // collects the next one.
            List<Center> ls = new List<Center>();
            for (int i = 0; i < cList.Count; i++)
            {
                Center c = cList[i];
                for (int n = 0; n < c.edges.Count; n++)
                {
                    // Only edges that carry a road are followed.
                    if (!c.edges[n].hasRoad)
                        continue;
                    // o is the cell on the other side of the edge. An edge with a missing side
                    // yields null and is skipped.
                    Center o = c.edges[n].d0 == c ? c.edges[n].d1 : c.edges[n].d0;
                    if (o == null)
                        continue;
                    // A center already given a parent is not revisited. Because the first
                    // discoverer wins, the path found uses the fewest road edges. The start itself
                    // can be given a parent, but the walk back stops at it.
                    if (o.marketCenter != null)
                        continue;
                    o.marketCenter = c;
                    if (o == to)
                    {
                        return o;
                    }
                    ls.Add(o);
                }
            }

            if (ls.Count > 0)
            {
                // The recursion goes one level deeper per layer, so long paths mean deep
                // recursion.
                return this.FindNeighbor(ls, to);
            }
            return null;
        }
        /// <summary>
        /// 设置所有center的market为false
        /// </summary>
        public void MarketFalse()
        {
            // Index 0 is skipped, as in MarketCenterNull, GetCenterByProductId and
            // GetCenterByPoint.
            for (int i = 1; i < centers.Count; i++)
            {
                centers[i].market = false;
            }
        }
        public void MarketCenterNull()
        {
            for (int i = 1; i < centers.Count; i++)
            {
                centers[i].marketCenter = null;
            }
        }
        /// <summary>
        /// 通过两个邻居获得道路
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public Edge GetEdgeFromCenter(int cid1, int cid2)
        {
            return GetEdgeFromCenter(this.centers[cid1], this.centers[cid2]);
        }
        /// <summary>
        /// 通过两个邻居获得道路
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public Edge GetEdgeFromCenter(Center p, Center r)
        {
            return p.GetEdge(r);
        }
        /// <summary>
        /// 通过两个corner获得edge
        /// </summary>
        /// <returns></returns>
        public Edge GetEdgeFromCorner(Corner q, Corner s)
        {
            // The search uses q's protrudes list, so q must be an endpoint of the edge; null is
            // returned if s is not joined to q.
            foreach (Edge e in q.protrudes)
            {
                if (e.v0 == s || e.v1 == s)
                {
                    return e;
                }
            }
            return null;
        }
        /// <summary>
        /// 获得所有经过这个资源地块的Center
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public List<Center> GetCenterByProductId(int productId)
        {
            List<Center> re = new List<Center>();
            for (int i = 1; i < this.centers.Count; i++)
            {
                if (centers[i].product == productId)
                {
                    re.Add(centers[i]);
                }
            }
            return re;
        }
        /// <summary>
        /// 获得point处的center
        /// 参数noisy是否包含噪点
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Center GetCenterByPoint(Vector2 point, bool noisy = false, int tryTimes = 40)
        {
            // Points outside the 0..width by 0..height rectangle return null at once, without
            // retries.
            if (point.x < 0 || point.x > this.width ||
                point.y < 0 || point.y > this.height)
            {
                return null;
            }

            for (int i = 1; i < this.centers.Count; i++)
            {
                // With noisy set and the noisy edges built, land cells are tested against their
                // noisy outline. If GetCenterLinePt returns null, PointInside falls back to the
                // cell's plain corners. Water cells always use the plain corners.
                if (this.edgesNoisy != null && !this.centers[i].water && noisy)
                {
                    List<Vector2> pts = this.edgesNoisy.GetCenterLinePt(this.centers[i]);
                    if (this.centers[i].PointInside(point.x, point.y, pts))
                    {
                        return this.centers[i];
                    }
                }
                else if (this.centers[i].PointInside(point.x, point.y))
                {
                    return this.centers[i];
                }
            }

            // If no cell contains the point, it is moved 2 units toward the map middle and the
            // search is tried again. x moves on even tryTimes and y on odd, so with the default of
            // 40 each axis can move up to 40 units.
            if (tryTimes > 0)
            {
                if (tryTimes % 2 == 0)
                {
                    if (point.x < width * 0.5)
                    {
                        point.x += 2;
                    }
                    else
                    {
                        point.x -= 2;
                    }
                }
                else
                {
                    if (point.y < height * 0.5)
                    {
                        point.y += 2;
                    }
                    else
                    {
                        point.y -= 2;
                    }
                }
                // tryTimes -= 1 passes the decremented value, so the recursion ends after tryTimes
                // retries.
                return this.GetCenterByPoint(point, noisy, tryTimes -= 1);
            }

            return null;
        }
        /// <summary>
        /// 通过道路上的点得道对应的道路
        /// </summary>
        /// <param name="point"></param>
        /// <param name="edgeWidth">根据下面的注释25比较接近实际</param>
        /// <returns></returns>
        public Edge GetEdgeByRoadPoint(Vector2 point, float edgeWidth = 25f)
        {
            // The containing cell is found with the plain, non-noisy outline, and with the nudging
            // retries.
            Center center = GetCenterByPoint(point);
            if (center == null)
                return null;
            int neighbor = -1;
            float nearly = float.MaxValue;

            //以下临时变量用来简化直线求交点公司

            //公式：x=(y-a)/k    求交点两条相交线
            //公式：(y1-y2)/(x1-x2)   求斜率
            //假设当前边的斜率k1，k1的斜率是k2则，k2=-1/k1相互垂直，知道两垂直线上的两个坐标求出垂直线直线公式
            //所以 y=k2x-k2b2+b1

            //这两个变量存储第一个Center的x，y
            float _center_x, _center_y;
            float _neighbors_x, _neighbors_y;
            float _point_x, _point_y;

            //存储直线斜率
            float _k1;
            float _k2;
            //两条线相交到点在y轴上的距离
            float _var_b1;
            float _var_b2;
            //y=k2*x+var_b2-k2*var_b1;
            //求交点
            float _var_x, _var_y;

            _center_x = center.point.x;
            _center_y = center.point.y;
            _point_x = point.x;
            _point_y = point.y;

            //通过循环直接暴力破解
            for (int i = 0; i < center.neighbors.Count; i++)
            {
                //通俗点说就是符合条件的垂线
                _neighbors_x = center.neighbors[i].point.x;
                _neighbors_y = center.neighbors[i].point.y;
                // k1 is the slope of the line from the center to the neighbour, and k2 is the
                // slope perpendicular to it through the point; their intersection is the foot of
                // the perpendicular. For center (0,0), neighbour (10,10) and point (6,4): k1=1,
                // k2=-1, b1=0, b2=10, so the foot is (5,5) and r is about 1.41.
                _k1 = (_center_y - _neighbors_y) / (_center_x - _neighbors_x);
                _k2 = -(1 / _k1);
                _var_b1 = _center_y - _k1 * _center_x;
                _var_b2 = _point_y - _k2 * _point_x;
                _var_x = (_var_b2 - _var_b1) / (_k1 - _k2);
                _var_y = _k1 * _var_x + _var_b1;
                //筛选掉没有垂线的边
                if ((_var_x < _center_x && _var_x < _neighbors_x) ||
                    (_var_x > _center_x && _var_x > _neighbors_x) ||
                    (_var_y < _center_y && _var_y < _neighbors_y) ||
                    (_var_y > _center_y && _var_y > _neighbors_y))
                {
                    continue;
                }
                //计算距离
                float r = Mathf.Sqrt(Mathf.Pow(_var_y - _point_y, 2) + Mathf.Pow(_var_x - _point_x, 2));
                //如果小于就
                if (r < edgeWidth)
                {
                    // The closest neighbour line within edgeWidth wins; ties keep the earlier
                    // neighbour.
                    if (neighbor == -1 || nearly > r)
                    {
                        neighbor = i;
                        nearly = r;
                    }
                }
            }
            if (neighbor != -1)
            {
                // The result is the shared edge, found through Center.GetEdge, which can be null
                // if the neighbour shares no edge in edges.
                return this.GetEdgeFromCenter(center, center.neighbors[neighbor]);
            }
            return null;
        }
        /// <summary>
        /// 通过point得到edge
        /// </summary>
        /// <param name="point"></param>
        /// <param name="edgeWidth"></param>
        /// <returns></returns>
        public Edge GetEdgeByPoint(Vector2 point, float edgeWidth = 25f)
        {
            Center center = GetCenterByPoint(point);
            if (center == null)
                return null;
            int edge = -1;
            float nearly = float.MaxValue;
            //以下临时变量用来简化直线求交点公司
            //公式：x=(y-a)/k    求交点两条相交线
            //公式：(y1-y2)/(x1-x2)   求斜率
            //假设当前边的斜率k1，k1的斜率是k2则，k2=-1/k1相互垂直，知道两垂直线上的两个坐标求出垂直线直线公式
            //所以 y=k2x-k2b2+b1

            //这两个点集
            float _edge_v0_x, _edge_v0_y;
            float _edge_v1_x, _edge_v1_y;
            float _point_x, _point_y;
            //存储直线斜率
            float _k1;
            float _k2;
            //两条线相交点在y轴上的距离
            float _var_b1;
            float _var_b2;
            //求交点
            float _var_x, _var_y;

            _point_x = point.x;
            _point_y = point.y;

            for (int i = 0; i < center.edges.Count; i++)
            {
                _edge_v0_x = center.edges[i].v0.point.x;
                _edge_v0_y = center.edges[i].v0.point.y;
                _edge_v1_x = center.edges[i].v1.point.x;
                _edge_v1_y = center.edges[i].v1.point.y;

                // This uses the same perpendicular-foot method as GetEdgeByRoadPoint, but measures
                // against the edge's corner segment v0-v1, that is, the drawn cell border, instead
                // of the line between center sites.
                _k1 = (_edge_v0_y - _edge_v1_y) / (_edge_v0_x - _edge_v1_x);
                _k2 = -(1 / _k1);
                _var_b1 = _edge_v0_y - _k1 * _edge_v0_x;
                _var_b2 = _point_y - _k2 * _point_x;
                _var_x = (_var_b2 - _var_b1) / (_k1 - _k2);
                _var_y = _k1 * _var_x + _var_b1;

                //筛选掉没有垂线的边
                if ((_var_x < _edge_v0_x && _var_x < _edge_v1_x) ||
                    (_var_x > _edge_v0_x && _var_x > _edge_v1_x) ||
                    (_var_y < _edge_v0_y && _var_y < _edge_v1_y) ||
                    (_var_y > _edge_v0_y && _var_y > _edge_v1_y))
                {
                    continue;
                }

                float r = Mathf.Sqrt(Mathf.Pow(_var_y - _point_y, 2) + Mathf.Pow(_var_x - _point_x, 2));

                if (r < edgeWidth)
                {
                    if (edge == -1 || nearly > r)
                    {
                        edge = i;
                        nearly = r;
                    }
                }
            }
            if (edge != -1)
            {
                // This returns the nearest border edge closer than edgeWidth, or null if no foot
                // lies within a segment's box.
                return center.edges[edge];
            }
            return null;
        }




        /// <summary>
        /// 多边形与点碰撞
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="corners"></param>
        /// <returns></returns>
        public static bool PointInside(float x, float y, Vector2[] corners)
        {
            // This is the same even-odd ray test as Center.PointInside, here applied to any point
            // array. It first copies the array into separate x and y arrays.
            float[] xArray = new float[corners.Length];
            float[] yArray = new float[corners.Length];
            for (int i = 0; i < corners.Length; ++i)
            {
                xArray[i] = corners[i].x;
                yArray[i] = corners[i].y;
            }
            int polySides = xArray.Length;
            int j = polySides - 1;

            bool result = false;
            for (int i = 0; i < polySides; ++i)
            {
                bool cond = ((yArray[i] < y && yArray[j] >= y)
                || (yArray[j] < y && yArray[i] >= y));
                if (cond)
                {
                    if (xArray[i] <= x || xArray[j] <= x)
                    {
                        result ^= (xArray[i] + (y - yArray[i]) / (yArray[j] - yArray[i]) * (xArray[j] - xArray[i]) < x);
                    }
                }
                j = i;
            }
            return result;
        }
    }
}
