/*
 * Builds a flat water plane mesh for the map. The constructor loads the two textures the material
 * needs through ResourceManager. Create copies its arguments into fields, then builds a static
 * GameObject whose mesh is a vertex grid at y = 0 spanning width by height, with UVs from 0 to 1
 * and two triangles per cell. The mesh is drawn with a new Custom/PlayerWater material, also kept
 * in mapMat. Each Create overwrites the fields and mapMat left by the previous call. Dispose drops
 * the textures, so Create cannot build a material after it.
 */
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
using UnityEngine.Rendering;

namespace Rome.Map.View
{
    public class PlayerWaterCreator
    {
        private Dictionary<string, Texture> textures;
        public PlayerWaterCreator()
        {
            textures = new Dictionary<string, Texture>();
            textures.Add("Sea", Facade.Instance.GetManager<ResourceManager>("ResourceManager").LoadAsset<Texture>("PngPlayerWater", "Sea", false, false, false));
			textures.Add("WaterOffsetNormal",Facade.Instance.GetManager<ResourceManager>("ResourceManager").LoadAsset<Texture>("PngMap","WaterOffsetNormal", false, false, false));
        }

        public void Dispose()
        {
            textures = null;
        }
        public GameObject Create(Transform parent, int layer, string name, float w, float h)
        {
            this.parent = parent;
            this.layer = layer;
            this.name = name;
            this.width = w;
            this.height = h;
            return CreateMapTerrain();
        }

        public Material mapMat;
        private Transform parent;
        private int layer;
        private string name;
        private float width;
        private float height;
        private void DrawMesh(GameObject terrain, Vector3[] vertives, Vector2[] uvs, int[] triangles, Material material, bool receiveShadows, ShadowCastingMode shadowCastingMode)
        {
            MeshFilter mf = terrain.AddComponent<MeshFilter>();
            Mesh mesh = mf.mesh;
            terrain.AddComponent<MeshRenderer>();
            terrain.GetComponent<Renderer>().material = material;
            MeshRenderer mr = terrain.GetComponent<MeshRenderer>();
            mr.shadowCastingMode = shadowCastingMode;
            mr.receiveShadows = receiveShadows;
            // Vertices are assigned before triangles because Unity checks triangle indices against
            // the current vertex array. Normals and bounds are then recomputed from the new data.
            mesh.Clear();
            mesh.vertices = vertives;
            mesh.uv = uvs;
            mesh.triangles = triangles;
            mesh.RecalculateNormals();
            mesh.RecalculateBounds();
        }
        private GameObject CreateMapTerrain()
        {
            // segment2 holds the cell counts along x and z. With both at 1 the plane is a single
            // cell of 4 vertices and 6 triangle indices.
            uint segment = 1;// 细分 划分为数值的平方个三角面
            uint subdivisions = 1;//细分 把每个三角面面积缩小
            Vector2 size = new Vector2(width, height);
            Vector2 segment2 = new Vector2(segment, subdivisions);

            GameObject terrain = new GameObject(name);
            terrain.isStatic = true;
            terrain.layer = layer;
            terrain.transform.parent = parent;
            Vector2[] uvs = CreateUV(segment2);
            Vector3[] vertives = CreateMapVertives(size, segment2, uvs);
            int[] triangles = CreateTriangles(segment2);
            this.mapMat = CreateMapMaterial();
            DrawMesh(terrain, vertives, uvs, triangles, mapMat, true,UnityEngine.Rendering.ShadowCastingMode.On);
            return terrain;
        }
        private Vector3[] CreateMapVertives(Vector2 size, Vector2 segment,Vector2[] uvs)
        {
            // There is one vertex per grid point, (segment.x+1)*(segment.y+1) in all. Column j
            // sets x = j*width/segment.x and row i sets z = i*height/segment.y, so the plane runs
            // from (0,0,0) to (width,0,height).
            int count = Mathf.FloorToInt((segment.x+1) * (segment.y+1));
            float xd = size.x / (segment.x);
            float zd = size.y / (segment.y);
            int k = 0;
            float x;
            float z;
            Vector3[] vertives = new Vector3[count];
            Vector2 uv1;
            Vector2 uv2;
            Vector2 uv3;
            Vector2 uv4;
            for (float i = 0; i < segment.y+1; i++)
            {
                for (float j = 0; j < segment.x+1; j++)
                {
                    x = j * xd;
                    z = i * zd;


					uv1 = uvs[k]; 
					uv1.y = Mathf.Min (uv1.y+1.0f/segment.y,1.0f);

					uv2 = uvs[k]; 
					uv2.y = Mathf.Max (uv2.y-1.0f/segment.y,0);

					uv3 = uvs[k]; 
					uv3.x = Mathf.Max (uv3.x-1.0f/segment.x,0);

					uv4 = uvs[k]; 
					uv4.x = Mathf.Min (uv4.x+1.0f/segment.x,1.0f);
                    // Vertices are stored row by row along x, the same indexing used by CreateUV
                    // and CreateTriangles.
                    vertives[k] = new Vector3(x, 0, z);
                    k++;
                }
            }
            return vertives;
        }
        private Material CreateMapMaterial()
        {
            Material mat = new Material(Shader.Find("Custom/PlayerWater"));
            // The shader receives the plane size in the same units as the vertices.
            mat.SetFloat("_WIDTH",width);
            mat.SetFloat("_HEIGHT",height);           
			mat.SetTexture ("_SeaTex",textures["Sea"]);
			mat.SetTexture ("_WaterOffsetNormalTex",textures["WaterOffsetNormal"]);
            return mat;
        }

        private Vector2[] CreateUV(Vector2 segment)
        {
            return CreateUV(segment, Vector2.zero, Vector2.one);
        }
        private Vector2[] CreateUV(Vector2 segment, Vector2 start, Vector2 size)
        {
            int count = Mathf.FloorToInt((segment.x + 1) * (segment.y + 1));
            Vector2[] uvs = new Vector2[count];
            // Each step is the UV size divided by the cell count, so with start 0 and size 1 the
            // UVs span 0 to 1 inclusive.
            float xInterval = size.x / segment.x;
            float yInterval = size.y / segment.y;
            int k = 0;
            for (int i = 0; i < segment.y + 1; i++)
            {
                for (int j = 0; j < segment.x + 1; j++)
                {
                    uvs[k] = new Vector2(start.x + j * xInterval, start.y + i * yInterval);
                    k++;
                }
            }
            return uvs;
        }

        /// <summary>
        /// Builds the same grid as CreateMapVertives, but offset by start and with heights sampled
        /// from hightMap. With no map, h is never assigned and every vertex stays at height 0.
        /// </summary>
        private Vector3[] CreateVertives(Vector2 size, Vector2 segment, Vector2 start, Texture2D hightMap, float hMax)
        {
            int count = Mathf.FloorToInt((segment.x + 1) * (segment.y + 1));
            float xInterval = size.x / segment.x;
            float yInterval = size.y / segment.y;
            int k = 0;
            float x;
            float z;
            float h = 0f;
            Vector3[] vertives = new Vector3[count];
            for (int i = 0; i < segment.y + 1; i++)
            {
                for (int j = 0; j < segment.x + 1; j++)
                {
                    x = start.x + j * xInterval;
                    z = start.y + i * yInterval;
                    if (hightMap != null)
                    {
                        h = GetHeight(hightMap, new Vector2(j / segment.x, i / segment.y), hMax);
                    }
                    vertives[k] = new Vector3(x, h, z);
                    k++;
                }
            }
            return vertives;
        }

        private float GetHeight(Texture2D texture, Vector2 uv, float max)
        {
            if (texture != null)
            {
                Color c = texture.GetPixel(Mathf.FloorToInt(texture.width * uv.x), Mathf.FloorToInt(texture.height * uv.y));
                // Only the red channel counts. Red 0.5 with max 10 gives 5.01, since 0.01 is added
                // on top of the scaled value.
                float h = c.r * max + 0.01f;
                return h;
            }
            return 0f;
        }

        private int[] CreateTriangles(Vector2 segment)
        {
            int count = Mathf.FloorToInt(segment.x * segment.y * 6);
            int[] triangles = new int[count];
            uint k = 0;
            for (int i = 0; i < segment.y; i++)
            {
                for (int j = 0; j < segment.x; j++)
                {
                    // w is the number of vertices per row. v1 is the cell's corner in row i and v2
                    // the matching corner one row up.
                    int w = Mathf.FloorToInt(segment.x) + 1;
                    int v1 = j + i * w;
                    int v2 = j + (i + 1) * w;
                    // Each cell gets triangles (v1, v2+1, v1+1) and (v1, v2, v2+1), wound
                    // clockwise seen from +y so they face up. For the single cell this gives 0,3,1
                    // and 0,2,3, and advancing k by 6 fills all segment.x*segment.y*6 slots.
                    triangles[k] = v1;
                    triangles[k + 1] = v2 + 1;
                    triangles[k + 2] = v1 + 1;
                    triangles[k + 3] = v1;
                    triangles[k + 4] = v2;
                    triangles[k + 5] = v2 + 1;
                    k = k + 6;
                }
            }
            return triangles;
        }
    }
}
