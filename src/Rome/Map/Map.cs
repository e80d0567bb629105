/*
 * Keeps the map's corners, centers and edges in int-keyed dictionaries and rasterises every
 * center's edges into an UnsafeBitmap, red for border centers and green for the rest.
 */
using System.Collections.Generic;
using UnityEngine;
using Utils;
using UnityEngine.UI;
using Rome.Map.MapModel;

namespace Rome.Map
{
	public class Map : MonoBehaviour
	{
		[SerializeField]
		private Image previewMapImage;
		private UnsafeBitmap bitmap;
		private Dictionary<int, Corner> corners;
		private Dictionary<int, Center> centers;
		private Dictionary<int, Edge> edges;
		
		private void Start()
		{
		}

		
		
		//画整个地图的边缘
		private void DrawBordersEdges()
		{
			foreach (var center in centers.Values)
			{
				var bg = center.border ? Color.red : Color.green;

				foreach (var edge in center.edges)
				{
					// Null entries in edges are skipped rather than drawn.
					if (edge == null)
					{
						continue;
					}

					MathUtils.DrawLine(edge.d0.point, edge.d1.point, bg,
						(Texture2D tex, int x, int y, Color c) =>
						{
							// Points outside the bitmap's width and height are dropped, so lines
							// are clipped at the map edge.
							if (tex && x >= 0 && x < bitmap.Width && y >= 0 && y < bitmap.Height)
							{
								bitmap.SetPixel(x, y, c);
							}
						});
						

				}
			}

		}
	}
}
