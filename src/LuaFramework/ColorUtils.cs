/*
 * Parses a six-digit hex string with no leading "#" into an opaque color, so "FF8000" gives 255,
 * 128, 0.
 */
using System.Globalization;
using UnityEngine;

namespace LuaFramework
{
	public static class ColorUtils
	{
		public static Color HexToColor(string hex)
		{
			byte num = byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber);
			byte g = byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber);
			byte b = byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber);
			return new Color32(num, g, b, 255);
		}
	}
}
