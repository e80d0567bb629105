/*
 * Groups map centers under an index, a capital and a numeric name id. It answers questions about
 * its border by comparing each center's provinceId with its neighbors' or with the centers on both
 * sides of its edges. GetCorners and GetCornersPoints build on GetEdges, and a static table maps
 * ids to display colors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LuaFramework;

namespace Rome.Map.MapModel
{
    public class Province: IDisposable
    {
        internal int index;
        public List<Center> centers;
        internal Center capital;
        internal int name;

        public Province(int id)
        {
            this.index = id;
            this.centers = new List<Center>();
        }

        public Province(int id, IEnumerable<Center> centers)
        {
            this.index = id;
            this.centers = new List<Center>();
            this.centers.AddRange(centers);
        }
        /// <summary>
        /// Six colors, cycled through by GetColorById.
        /// </summary>
        static Color[] Colors = new Color[]{
           ColorUtils.HexToColor("ff000096"),
           ColorUtils.HexToColor("00ff0096"),
           ColorUtils.HexToColor("0000ff96"),
           ColorUtils.HexToColor("ffff0096"),
           ColorUtils.HexToColor("ff00ff96"),
           ColorUtils.HexToColor("00ffff96")
       };
        /// <summary>
        /// Wraps the id around the table, so id 7 picks the same color as id 1.
        /// </summary>
        public static Color GetColorById(int id)
        {
            return Colors[id % Colors.Length];
        }

        /// <summary>
        /// Reports 0 when centers is null, as after Dispose.
        /// </summary>
        internal int length
        {
            get
            {
                return centers == null ? 0 : centers.Count;
            }
        }

        public void Dispose()
        {
            this.centers = null;
        }

        /// <summary>
        /// 获得省份构成边
        /// </summary>
        /// <returns></returns>
        public Center GetEdgeCenter()
        {
            // Returns the first center, in list order, that has a neighbor whose provinceId
            // differs from its own; returns null when none has one or the list is empty.
            for (int i = 0; i < centers.Count; i++)
            {
                for (int j = 0; j < centers[i].neighbors.Count; j++)
                {
                    if (centers[i].neighbors[j].provinceId != centers[i].provinceId)
                    {
                        return centers[i];
                    }
                }
            }

            return null;
        }

        public string GetName()
        {
            return CSharpSingle<ProvinceNameList>.Instance.GetName(name);
        }

        public Center GetRandomCenter()
        {
            // Random.Range with int bounds excludes the upper one, so the pick is an index from 0
            // to length minus 1.
            if (length > 0)
            {
                return centers[UnityEngine.Random.Range(0, length)];
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// 获取省份边缘构成的线
        /// </summary>
        public Edge[] GetEdges()
        {
            // An edge counts as border when its two sides have different provinceIds or either
            // side is null. An edge whose two sides share a provinceId is skipped.
            List<Edge> edges = new List<Edge>();
            for (int i = 0; i < centers.Count; i++)
            {
                for (int j = 0; j < centers[i].edges.Count; j++)
                {
                    Edge edge = centers[i].edges[j];
                    if (edge.d0 != null && edge.d1 != null)
                    {
                        if (edge.d0.provinceId != edge.d1.provinceId)
                        {
                            edges.Add(edge);
                        }
                    }
                    else
                    {
                        //在地图边缘的Edge 
                        edges.Add(edge);
                    }
                }
            }

            return edges.ToArray();
        }

        /// <summary>
        /// 获取省份边缘构成的顶点
        /// </summary>
        public Corner[] GetCorners()
        {
            // Hands the border edges, in the order GetEdges collects them, to Edge.EndToEnd.
            Edge[] edges = this.GetEdges();
            return Edge.EndToEnd(edges);
        }

        /// <summary>
        /// 获取省份边缘构成的坐标
        /// </summary>
        public Vector2[] GetCornersPoints()
        {
            Corner[] corners = this.GetCorners();
            var points = new Vector2[corners.Length];
            for (int i = 0; i < corners.Length; i++)
            {
                points[i] = corners[i].point;
            }
            return points;
        }

        /// <summary>
        /// True when every neighbor shares the center's provinceId, including for a center with no
        /// neighbors.
        /// </summary>
        public static bool IsNotEdgeCenter(Center center)
        {
            var b = true;
            for (int j = 0; j < center.neighbors.Count; j++)
            {
                if (center.neighbors[j].provinceId != center.provinceId)
                {
                    b = false; break;
                }
            }
            return b;
        }
    }
}
