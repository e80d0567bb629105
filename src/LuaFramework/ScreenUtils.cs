/*
 * Init reads the screen size and fits a camera pixel rectangle, centred on the screen, whose
 * aspect ratio is held between 1.7 and 2. It also sets a canvas size that is 750 units high at
 * that ratio. Init must run before ApplyPixelRect or any read of the fields, which keep their
 * defaults until then.
 */
using UnityEngine;

namespace LuaFramework
{
    public static class ScreenUtils
    {
        public const float CAMERA_SIZE_H = 3.75f;//摄像机正交视角的高度
        public const float BASE_H = 750;//设计稿基本高度

        public static float screenWidth;              //屏幕实际宽度
        public static float screenHeight;             //屏幕实际高度
        public static float screenAspectRatio;        //屏幕宽高比
        public static Rect screenRect;//pixelrect

        public static float cameraWidth;              //摄像机正交投影矩形的宽度
        public static float cameraHeight;             //摄像机正交投影矩形的高度
        public static float cameraAspectRatio;        //摄像机正交投影矩形的宽高比
        public static Rect cameraRect;                //摄像机正交投影矩形

        public static Vector2 canvasSize;             //画布尺寸

        public static float canvasScale = 0.01f;    //标准画布相对世界空间缩放比
        public static void Init()
        {
            screenWidth = Screen.width;
            screenHeight = Screen.height;
            screenAspectRatio = screenWidth / screenHeight;
            screenRect = new Rect(0, 0, screenWidth, screenHeight);
            // A 2400x1080 screen has a ratio of about 2.22, so the camera keeps the full 1080
            // height and narrows to 2160, leaving 120 pixels on each side.
            if (screenAspectRatio > 2)
            {
                cameraAspectRatio = 2;
                cameraHeight = Screen.height;
                cameraWidth = cameraAspectRatio * cameraHeight;
            }
            else if (screenAspectRatio < 1.7f)
            {
                // A 1024x768 screen (ratio about 1.33) keeps width 1024 and gets height 1024 / 1.7
                // ≈ 602, centred vertically.
                cameraAspectRatio = 1.7f;
                cameraWidth = Screen.width;
                cameraHeight = cameraWidth / cameraAspectRatio;
            }
            else
            {
                cameraAspectRatio = screenAspectRatio;
                cameraWidth = Screen.width;
                cameraHeight = Screen.height;
            }
            cameraRect = new Rect((Screen.width - cameraWidth) / 2, (Screen.height - cameraHeight) / 2, cameraWidth, cameraHeight);
            // At ratio 2 this gives 1500x750.
            canvasSize = new Vector2(BASE_H * cameraAspectRatio, BASE_H);
        }
        public static void ApplyPixelRect(Camera camera)
        {
            camera.pixelRect = cameraRect;
        }
    }
}
