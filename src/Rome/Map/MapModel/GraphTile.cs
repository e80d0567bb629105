/*
 * GraphTile holds a byte grid of tiles, and Encode serializes it after its width and height.
 */
using System;
using LuaFramework;

namespace Rome.Map.MapModel
{
    public class GraphTile
    {
        public const float TileSize = 10f;

        public int width;
        public int height;
        public Byte[,] map;
        public byte[] Encode()
        {
            ByteBuffer buffer = ByteBuffer.Allocate(1024);
            buffer.WriteInt(width);
            buffer.WriteInt(height);
            // The grid is written with x outer and y inner, so a reader must loop in the same
            // order.
            for (int x = 0; x < this.width; x++)
            {
                for (int y = 0; y < this.height; y++)
                {
                    buffer.WriteByte(this.map[x, y]);
                }
            }
            return buffer.GetWriteBytes();
        }
    }
}
