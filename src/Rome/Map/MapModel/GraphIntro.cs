/*
 * GraphIntro is a small map header: size, name and counts of centers, provinces, born groups and
 * lands. Decode reads it from bytes through ByteBuffer, and Encode writes it back.
 */
using LuaFramework;

namespace Rome.Map.MapModel
{
    public class GraphIntro
    {
        public int width;
        public int height;
        public string name;
        public int centerCount;
        public int provinceCount;
        public int bornCount;
        public int landCount;
        /// <summary>
        /// The fields are read in exactly the order Encode writes them, so both methods must change
        /// together.
        /// </summary>
        public void Decode(byte[] bytes)
        {
            ByteBuffer buffer = ByteBuffer.Allocate(bytes);
            this.width = buffer.ReadUshort();
            this.height = buffer.ReadUshort();
            this.name = buffer.ReadString();
            this.centerCount = buffer.ReadUshort();
            this.provinceCount = buffer.ReadUshort();
            this.bornCount = buffer.ReadUshort();
            this.landCount = buffer.ReadUshort();
        }

        public byte[] Encode()
        {
            ByteBuffer buffer = ByteBuffer.Allocate(1024);
            // Each value is cast to ushort, so values above 65535 wrap and do not read back the
            // same.
            buffer.WriteUshort((ushort)this.width);
            buffer.WriteUshort((ushort)this.height);
            buffer.WriteString(this.name);
            buffer.WriteUshort((ushort)this.centerCount);
            buffer.WriteUshort((ushort)this.provinceCount);
            buffer.WriteUshort((ushort)this.bornCount);
            buffer.WriteUshort((ushort)this.landCount);
            return buffer.GetWriteBytes();
        }
    }
}
