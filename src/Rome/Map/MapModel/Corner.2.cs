using System.Collections.Generic;
using UnityEngine;

namespace Rome.Map.MapModel
{
	/// <summary>
	/// Corner:(角)反应在地图上可能是某个物理交点的位置。
	/// </summary>
	public class Corner
	{
		public int id;
		public Vector2 point;
		public bool ocean;
		public bool water;
		public bool coast;
		public bool border;
		public float elevation;
		public float moisture;
		
		/// <summary>
		/// Scripts can replace these lists, and the river, downslope and watershed values,
		/// wholesale through the Lua binding.
		/// </summary>
		public List<Center> touches;
		public List<Edge> protrudes;
		public List<Corner> adjacent;

		public int river; // 0 if no river, or volume of water in river
		/// <summary>
		/// 这个角落(corner)的 下降坡从哪个角落开始，即：该corner所在的河道的下游corner
		/// </summary>
		public Corner downslope; // pointer to adjacent corner most downhill
		public Corner watershed; // pointer to coastal corner, or null
		public int watershed_size;
	}
}
