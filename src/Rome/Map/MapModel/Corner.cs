using System.Collections.Generic;
using UnityEngine;

namespace Rome.Map.MapModel
{
    public class Corner
    {
        public int id;
        public Vector2 point;  // location
        public bool ocean;     // ocean
        public bool water;     // lake or ocean
        public bool coast;     // touches ocean and land polygons
        public bool border;    // at the edge of the map

        public float elevation;  // 0.0-1.0
        public float moisture;   // 0.0-1.0
        public int river; 	// 河流流量

        public List<Center> touches = new List<Center>();
        /// <summary>
        /// Must hold every edge that ends at this corner, because Graph.GetEdgeFromCorner searches
        /// only this list.
        /// </summary>
        public List<Edge> protrudes = new List<Edge>();
        public List<Corner> adjacent = new List<Corner>();

        // 河流（实际使用中水往哪流动）
        public Corner downslope; 	// 顶点下河水方向的相连顶点（最低）
        public Corner watershed; 	// The coastal or lake shore corner which the watershed drains into
        public int watershed_size; 	// 流域大小，流域指由分水岭包围起来的河流集水区域（高点）
    }
}
