/*
 * Growable byte buffer with separate read and write positions, used to build and parse binary
 * messages. Writes go through WriteBytes, which grows the backing array via Expansion and then
 * advances writeIndex. Reads copy from readIndex forward and advance it, so the bytes between
 * readIndex and writeIndex are the readable part. Numbers are stored big-endian because Flip and
 * Read reverse the BitConverter bytes on little-endian hosts, so a value written with WriteInt
 * reads back with ReadInt. Strings carry a 4-byte length prefix before their UTF-8 bytes.
 */
using System;
using System.Text;
using LuaInterface;

namespace LuaFramework
{
	public class ByteBuffer : IDisposable
	{
		private ByteBuffer(int capacity, bool autoDiscardReadBytesWhenExpansion)
		{
			this.buf = new byte[capacity];
			this.autoDiscardReadBytesWhenExpansion = autoDiscardReadBytesWhenExpansion;
		}

		public static ByteBuffer Allocate(int capacity, bool autoDiscardReadBytesWhenExpansion)
		{
			return new ByteBuffer(capacity, autoDiscardReadBytesWhenExpansion);
		}

		private ByteBuffer(int capacity)
		{
			this.buf = new byte[capacity];
		}

		/// <summary>
		/// The given array is used as backing storage without a copy; its contents are readable.
		/// </summary>
		private ByteBuffer(byte[] bytes)
		{
			this.buf = bytes;
			// Every byte of the wrapped array counts as written, so all of it is readable and none
			// of it is writeable; the first write therefore reallocates, and the caller's array
			// stops being shared.
			this.writeIndex = bytes.Length;
		}

		/// <summary>
		/// The discard flag stays false, so growth never compacts read bytes first.
		/// </summary>
		public static ByteBuffer Allocate(int capacity)
		{
			return new ByteBuffer(capacity);
		}

		public static ByteBuffer Allocate(byte[] bytes)
		{
			return new ByteBuffer(bytes);
		}

		public static LuaByteBuffer CreateSepLuaByteBuffer()
		{
			// The separator is the two bytes CR and LF.
			byte[] array = Encoding.UTF8.GetBytes("\r\n");
			return new LuaByteBuffer(array);
		}

		public static ByteBuffer CreateSepByteBuffer()
		{
			byte[] bytes = Encoding.UTF8.GetBytes("\r\n");
			return new ByteBuffer(bytes);
		}

		public void Dispose()
		{
			// Methods that use the backing array afterwards throw NullReferenceException.
			this.buf = null;
		}

		private byte[] Flip(byte[] bytes)
		{
			// Reverses the bytes so the most significant byte is written first.
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(bytes);
			}
			return bytes;
		}

		/// <summary>
		/// Order matters: return if there is enough room, optionally compact, check again, and only
		/// then reallocate, keeping bytes 0..oldLength in place.
		/// </summary>
		private void Expansion(int addLength)
		{
			if (this.WriteableBytes() >= addLength)
			{
				return;
			}
			if (this.autoDiscardReadBytesWhenExpansion)
			{
				this.DiscardReadBytes();
			}
			if (this.WriteableBytes() >= addLength)
			{
				return;
			}
			int requiredLength = addLength + this.writeIndex;
			int oldLength = this.buf.Length;
			int newLength = this.FixLength(oldLength) * 2;
			// For example, with capacity 16, writeIndex 14 and addLength 26, the doubled size 32
			// is below the required 40, so the capacity becomes FixLength(40) * 2 = 128.
			if (requiredLength > newLength)
			{
				newLength = this.FixLength(requiredLength) * 2;
			}
			byte[] dst = new byte[newLength];
			Array.Copy(this.buf, 0, dst, 0, oldLength);
			this.buf = dst;
		}

		/// <summary>
		/// Rounds up within the sequence 2, 8, 16, 32 and so on; 4 is skipped because the first
		/// step jumps to 2 &lt;&lt; 2, and 0 to 2 give 2, while 10 gives 16.
		/// </summary>
		private int FixLength(int length)
		{
			int shift = 2;
			int size = 2;
			while (size < length)
			{
				size = 2 << shift;
				shift++;
			}
			return size;
		}

		public ByteBuffer WriteBytes(byte[] bytes, int startIndex, int endIndex)
		{
			// The instance lock covers growth, copy and index update together; the read methods do
			// not take it.
			lock (this)
			{
				int length = endIndex - startIndex;
				// An empty or reversed range writes nothing and leaves the buffer unchanged.
				if (length <= 0)
				{
					return this;
				}
				this.Expansion(length);
				int writeEnd = length + this.writeIndex;
				int writePos = this.writeIndex;
				int readPos = startIndex;
				while (writePos < writeEnd)
				{
					this.buf[writePos] = bytes[readPos];
					writePos++;
					readPos++;
				}
				this.writeIndex = writeEnd;
			}
			return this;
		}

		public ByteBuffer WriteBytes(byte[] bytes, int length)
		{
			return this.WriteBytes(bytes, 0, length);
		}

		public ByteBuffer WriteBytes(byte[] bytes)
		{
			return this.WriteBytes(bytes, bytes.Length);
		}

		public ByteBuffer Write(ByteBuffer buffer)
		{
			if (buffer == null)
			{
				return this;
			}
			if (buffer.ReadableBytes() <= 0)
			{
				return this;
			}
			// Appends a copy of the source's bytes from 0 up to its write index.
			return this.WriteBytes(buffer.GetWriteBytes());
		}

		public ByteBuffer WriteShort(short value)
		{
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public ByteBuffer WriteUshort(ushort value)
		{
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public ByteBuffer WriteString(string value)
		{
			// The prefix is the UTF-8 byte count, not the character count, so "é" writes the
			// prefix 2 followed by two bytes.
			byte[] bytes = Encoding.UTF8.GetBytes(value);
			this.WriteInt(bytes.Length);
			this.WriteBytes(bytes);
			return this;
		}

		public ByteBuffer WriteInt(int value)
		{
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public ByteBuffer WriteUint(uint value)
		{
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public ByteBuffer WriteLong(long value)
		{
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public ByteBuffer WriteUlong(ulong value)
		{
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public ByteBuffer WriteFloat(float value)
		{
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public ByteBuffer WriteByte(byte value)
		{
			lock (this)
			{
				this.Expansion(1);
				this.buf[this.writeIndex++] = value;
			}
			return this;
		}

		public ByteBuffer WriteDouble(double value)
		{
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public ByteBuffer WriteBool(bool value)
		{
			// BitConverter gives one byte for a bool, so Flip leaves it unchanged.
			return this.WriteBytes(this.Flip(BitConverter.GetBytes(value)));
		}

		public void WriteLuaBuffer(LuaByteBuffer strBuffer)
		{
			this.WriteBytes(strBuffer.buffer);
		}

		public byte ReadByte()
		{
			return this.buf[this.readIndex++];
		}

		/// <summary>
		/// Mirrors Flip: the bytes are copied and reversed back so BitConverter decodes the
		/// big-endian value.
		/// </summary>
		private byte[] Read(int len)
		{
			byte[] array = new byte[len];
			Array.Copy(this.buf, this.readIndex, array, 0, len);
			if (BitConverter.IsLittleEndian)
			{
				Array.Reverse(array);
			}
			this.readIndex += len;
			return array;
		}

		public ushort ReadUshort()
		{
			return BitConverter.ToUInt16(this.Read(2), 0);
		}

		public short ReadShort()
		{
			return BitConverter.ToInt16(this.Read(2), 0);
		}

		public uint ReadUint()
		{
			return BitConverter.ToUInt32(this.Read(4), 0);
		}

		public int ReadInt()
		{
			return BitConverter.ToInt32(this.Read(4), 0);
		}

		public ulong ReadUlong()
		{
			return BitConverter.ToUInt64(this.Read(8), 0);
		}

		public long ReadLong()
		{
			return BitConverter.ToInt64(this.Read(8), 0);
		}

		public float ReadFloat()
		{
			return BitConverter.ToSingle(this.Read(4), 0);
		}

		public double ReadDouble()
		{
			return BitConverter.ToDouble(this.Read(8), 0);
		}

		public bool ReadBool()
		{
			return BitConverter.ToBoolean(this.Read(1), 0);
		}

		/// <summary>
		/// Goes through ReadByte, so readIndex advances once per byte.
		/// </summary>
		public void ReadToBytes(byte[] disbytes, int disStart, int disLen)
		{
			int disEnd = disStart + disLen;
			for (int i = disStart; i < disEnd; i++)
			{
				disbytes[i] = this.ReadByte();
			}
		}

		public string ReadString()
		{
			int length = this.ReadInt();
			// The bound is the backing array's length minus readIndex, taken after the 4-byte
			// prefix has been read.
			if (length < 0 || length > this.buf.Length - this.readIndex)
			{
				throw new IndexOutOfRangeException(string.Format("string length {0} exceeds remaining buffer", length));
			}
			byte[] array = new byte[length];
			this.ReadToBytes(array, 0, length);
			return Encoding.UTF8.GetString(array);
		}

		public byte[] ReadBytes(int len = -1)
		{
			// -1 means everything between readIndex and writeIndex.
			if (len == -1)
			{
				len = this.ReadableBytes();
			}
			byte[] array = new byte[len];
			this.ReadToBytes(array, 0, array.Length);
			return array;
		}


		public LuaByteBuffer ReadLuaBuffer(int len = -1)
		{
			if (len == -1)
			{
				len = this.ReadableBytes();
			}
			byte[] src = new byte[len];
			this.ReadToBytes(src, 0, src.Length);
			return new LuaByteBuffer(src);
		}

		/// <summary>
		/// Shifts the array left by readIndex and moves writeIndex back by the same amount; with
		/// readIndex 6 and writeIndex 10, the 4 unread bytes end up at 0..3 and writeIndex becomes
		/// 4.
		/// </summary>
		public void DiscardReadBytes()
		{
			if (this.readIndex <= 0)
			{
				return;
			}
			int from = this.readIndex;
			int to = 0;
			while (from < this.buf.Length)
			{
				this.buf[to] = this.buf[from];
				from++;
				to++;
			}
			this.writeIndex -= this.readIndex;
			if (this.writeIndex < 0)
			{
				this.writeIndex = 0;
			}
			this.readIndex = 0;
		}

		public void Clear(bool newByteArray = false)
		{
			// Either way both indexes reset; without a new array the old bytes stay but count as
			// neither written nor readable.
			if (newByteArray)
			{
				this.buf = new byte[this.buf.Length];
			}
			this.readIndex = 0;
			this.writeIndex = 0;
		}

		public void SetReadIndex(int index)
		{
			// Negative values are ignored and leave the index unchanged.
			if (index < 0)
			{
				return;
			}
			this.readIndex = index;
		}

		public int GetWriteIndex()
		{
			return this.writeIndex;
		}

		public int GetReadIndex()
		{
			return this.readIndex;
		}

		public int ReadableBytes()
		{
			return this.writeIndex - this.readIndex;
		}

		public int WriteableBytes()
		{
			return this.buf.Length - this.writeIndex;
		}

		public byte[] GetWriteBytes()
		{
			// Starts at 0, so bytes already read are included.
			byte[] array = new byte[this.writeIndex];
			Array.Copy(this.buf, 0, array, 0, array.Length);
			return array;
		}

		public byte[] GetWholeBuf()
		{
			// Returns the live backing array, including unused capacity; a later growth replaces
			// it, so a kept reference then no longer sees new writes.
			return this.buf;
		}

		/// <summary>
		/// When set, Expansion first calls DiscardReadBytes so that space freed by reads is reused
		/// before the buffer grows.
		/// </summary>
		private bool autoDiscardReadBytesWhenExpansion;

		private byte[] buf;

		private int readIndex;

		private int writeIndex;
	}
}
