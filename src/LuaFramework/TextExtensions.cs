/*
 * Measures a Text's string laid out on one line by adding up each character's glyph advance at the
 * text's font size. RequestCharactersInTexture runs first so the font holds those glyphs before
 * GetCharacterInfo reads them.
 */
using UnityEngine;
using UnityEngine.UI;
namespace LuaFramework
{
    public static class TextExtensions
    {
        public static float GetLength(this UnityEngine.UI.Text text)
        {
            Font font = text.font;
            string str = text.text;
            float totalLength = 0.0f;

            font.RequestCharactersInTexture(str, text.fontSize, text.fontStyle);
            CharacterInfo characterInfo = new CharacterInfo();

            char[] arr = str.ToCharArray();
            foreach (char c in arr)
            {
                font.GetCharacterInfo(c, out characterInfo, text.fontSize);
                totalLength += characterInfo.advance;
            }

            return totalLength;
        }

    }
}
