/*
 * Checks the helper classes against known values: MD5 of text and of a file, Converter's
 * byte-order swaps, ByteBuffer's contents, StringUtils formatting and parsing, seeded RandomUtils,
 * and HexToColor.
 */
using System.IO;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

public class UtilityTests
{
    [Fact]
    public void Md5OfTextAndOfFileAgree()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "abc");
        // This is the well-known MD5 digest of "abc". md5file over a file holding those bytes must
        // give the same lowercase hex.
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", EncryptUtils.GetMD5("abc"));
        Assert.Equal(EncryptUtils.GetMD5("abc"), EncryptUtils.md5file(path));
        File.Delete(path);
    }

    [Fact]
    public void ConverterSwapsToNetworkOrderAndBack()
    {
        // GetBigEndian reverses the bytes, so 0x11223344 becomes 0x44332211. A double swapped
        // twice comes back unchanged.
        Assert.Equal(0x44332211, Converter.GetBigEndian(0x11223344));
        Assert.Equal((ushort)0x3412, Converter.GetBigEndian((ushort)0x1234));
        Assert.Equal(0x0807060504030201L, Converter.GetBigEndian(0x0102030405060708L));
        Assert.Equal(1.5, Converter.GetBigEndian(Converter.GetBigEndian(1.5)));
        // The test expects GetLittleEndian to leave 7 unchanged.
        Assert.Equal(7, Converter.GetLittleEndian(7));
    }

    [Fact]
    public void FloatsSwapTheirBytesAndAWrappedArrayIsItsContent()
    {
        // After the swap, the float's bytes as BitConverter returns them are 3F C0 00 00, the
        // big-endian layout of 1.5f.
        Assert.Equal(new byte[] { 0x3F, 0xC0, 0, 0 }, System.BitConverter.GetBytes(Converter.GetBigEndian(1.5f)));
        Assert.Equal(2, ByteBuffer.CreateSepByteBuffer().ReadableBytes());
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, ByteBuffer.Allocate(new byte[] { 1, 2, 3, 4, 5, 6 }).ReadBytes());
    }

    [Fact]
    public void StringUtilsPadsSplitsAndEncodes()
    {
        Assert.Equal("05", StringUtils.IntToTimeStr(5));
        // IntToTimeStr pads to two digits but does not cut longer numbers.
        Assert.Equal("100", StringUtils.IntToTimeStr(100));
        Assert.Equal("5", StringUtils.IntToStr(5));
        // Parts that are not numbers are dropped from the int list, while empty parts stay in the
        // string list.
        Assert.Equal(new[] { 1, 3 }, StringUtils.GetListIntBySplitString("1,x,3", ','));
        Assert.Equal(new[] { "a", "", "b" }, StringUtils.GetListStringBySplitString("a,,b", ','));
        Assert.Equal("héllo", StringUtils.Base64StringToString(StringUtils.StringToBase64String("héllo")));
        Assert.True(StringUtils.IsEmail("name@mail.example.com"));
        Assert.False(StringUtils.IsNumAndEnCh("ab c"));
        Assert.Equal("九", StringUtils.TransNumberToChinese(9));
    }

    [Fact]
    public void RandomUtilsFollowsTheSeedAndTheWeights()
    {
        Random.InitState(7);
        int[] first = Enumerable.Range(0, 5).Select(_ => RandomUtils.RandomInt(0, 100)).ToArray();
        Random.InitState(7);
        Assert.Equal(first, Enumerable.Range(0, 5).Select(_ => RandomUtils.RandomInt(0, 100)).ToArray());
        // All-zero weights give -1, and a single non-zero weight is picked every time.
        Assert.Equal(-1, RandomUtils.GetIndexByWeight(new float[] { 0, 0 }));
        Assert.All(Enumerable.Range(0, 20), _ => Assert.Equal(1, RandomUtils.GetIndexByWeight(new float[] { 0, 5, 0 })));
        var picked = RandomUtils.GetRandomsByNatural(10, 20, 4);
        Assert.Equal(4, picked.Distinct().Count());
        // The four values are distinct and run from 10 up to but not including 20.
        Assert.All(picked, v => Assert.InRange(v, 10, 19));
    }

    [Fact]
    public void HexToColorReadsRedGreenBlue()
    {
        Color c = ColorUtils.HexToColor("FF8000");
        // Each pair of hex digits is one channel over 255, so 0x80 = 128 gives green 128/255.
        // Alpha is 1.
        Assert.Equal(new[] { 1f, 128 / 255f, 0f, 1f }, new[] { c.r, c.g, c.b, c.a });
    }
}
