/*
 * Converts integer and floating-point values between the host's byte order and big-endian
 * (network) order. Each public method checks BitConverter.IsLittleEndian and either returns the
 * value unchanged or hands it to a private swapByteOrder overload of the same width. Reversing
 * bytes is its own inverse, so GetBigEndian and GetLittleEndian differ only in which host order
 * triggers the swap. The class keeps no state.
 */
using System;
using UnityEngine;

namespace LuaFramework
{
    public class Converter
    {
        public Converter()
        {
        }

        /// <summary>
        /// 转换成大端(网络字节序)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetBigEndian(Int32 value) {
            // On a little-endian host the in-memory order is reversed from network order, so the
            // bytes are swapped; on a big-endian host the value is already in network order.
            if(BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            }
            return value;
        }
        public static ushort GetBigEndian(UInt16 value) {
            if(BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            }
            return value;
        }
        public static uint GetBigEndian(UInt32 value) {
            if(BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            }
            return value;
        }
        public static long GetBigEndian(Int64 value) {
            if(BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            }
            return value;
        }
        public static double GetBigEndian(double value)
		{
            if (BitConverter.IsLittleEndian) {
                return swapByteOrder(value);
            }
            return value;
        }
        public static float GetBigEndian(float value)
		{
            if (BitConverter.IsLittleEndian) {
                // A float has no swap overload, so its 32 bits are reinterpreted as an Int32,
                // swapped, and reinterpreted back as a float without any numeric conversion.
                return BitConverter.Int32BitsToSingle(swapByteOrder(BitConverter.SingleToInt32Bits(value)));
            }
            return value;
        }

        /// <summary>
        /// 转换成小端(本地字节序)
        /// </summary>
        public static int GetLittleEndian(Int32 value) {
            // Mirror of GetBigEndian: a little-endian host already holds little-endian values, and
            // only a big-endian host swaps.
            if(BitConverter.IsLittleEndian) {
                return value;
            }
            return swapByteOrder(value);
        }
        public static uint GetLittleEndian(UInt32 value) {
            if(BitConverter.IsLittleEndian) {
                return value;
            }
            return swapByteOrder(value);
        }
        public static ushort GetLittleEndian(UInt16 value) {
            if(BitConverter.IsLittleEndian) {
                return value;
            }
            return swapByteOrder(value);
        }
        public static double GetLittleEndian(double value)
		{
            if (BitConverter.IsLittleEndian) {
                return value;
            }
            return swapByteOrder(value);
        }

        #region stwapByteOrder

        /// <summary>
        /// Each mask keeps one byte after it is shifted into its mirrored position. The arithmetic
        /// right shifts sign-extend, and the masks drop those copied sign bits. Example: 0x12345678
        /// becomes 0x78563412. The last term shifts as UInt32, so the combined expression widens to
        /// long, and the (Int32) cast narrows it back to the 32-bit pattern.
        /// </summary>
        private static Int32 swapByteOrder(Int32 value)
        {
            Int32 num = (Int32)(
                    //低8位变高8位
                    0x000000FF & (value >> 24)
                    | 0x0000FF00 & (value >> 8)
                    | 0x00FF0000 & (value << 8)
                    //高8位变低8位
                    | 0xFF000000 & ((UInt32)value << 24)
                );
            return num;
        }

        private static Int64 swapByteOrder(Int64 value)
        {
            // The value is reinterpreted as ulong so the right shifts are logical and bring in
            // zeros; 0x0102030405060708 becomes 0x0807060504030201.
            ulong num = (ulong)value;
            ulong num2 = (
                         0x00000000000000FFUL & (num >> 56)
                         | 0x000000000000FF00UL & (num >> 40)
                         | 0x0000000000FF0000UL & (num >> 24)
                         | 0x00000000FF000000UL & (num >> 8)
                         | 0x000000FF00000000UL & (num << 8)
                         | 0x0000FF0000000000UL & (num << 24)
                         | 0x00FF000000000000UL & (num << 40)
                         | 0xFF00000000000000UL & (num << 56)
                         );
            return (Int64)num2;
        }

        private static UInt16 swapByteOrder(UInt16 value)
        {
            // The operands are promoted to int, so the cast keeps only the low 16 bits. Example:
            // 0xABCD becomes 0xCDAB.
            return (UInt16)(0x00FF & (value >> 8)
                | 0xFF00 & (value << 8));
        }

        private static UInt32 swapByteOrder(UInt32 value)
        {
            UInt32 num = (
                    0x000000FF & (value >> 24)
                    | 0x0000FF00 & (value >> 8)
                    | 0x00FF0000 & (value << 8)
                    | 0xFF000000 & (value << 24)
                );
            return num;
        }

        private static double swapByteOrder(double value)
        {
            // GetBytes yields the eight bytes in host order; reversing the whole array and reading
            // it back gives the byte-swapped double.
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes, 0, bytes.Length);
            return BitConverter.ToDouble(bytes, 0);
        }

        #endregion
    }
}
