/*
 * Extensions for UI Images: they swap in shared gray or colour-flash materials, resize through
 * sizeDelta, and set sprites from Resources, from asset bundles through ResourceManager, or from a
 * URL. Each effect material is created from its shader on first use and shared by every image. The
 * Back and Hide methods clear an image's material only when it still holds that shared material.
 * URL loads run as coroutines on the MonoLinker singleton and are recorded per image, so
 * StopLoadImageByWWW can cancel them.
 */
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.IO;
namespace LuaFramework
{
    public static class ImageExtensions
    {
        /// <summary>
        /// One instance of each material is shared by all images. It is created lazily by ToGray or
        /// ShowColorFlash.
        /// </summary>
        private static Material grayMat;
        private static Material colorFlashMat;
        private static Dictionary<Image, Coroutine> loadingCoroutines = new Dictionary<Image, Coroutine>();

        public static void ToGray(this Image image)
        {
            if (grayMat == null)
            {
                grayMat = new Material(Shader.Find("UI/Gray"));
            }
            image.material = grayMat;
        }

        public static void BackGray(this Image image)
        {
            // The material is cleared only if the image still uses the gray material, so a
            // different custom material is kept. A null material makes the Image fall back to its
            // default UI material.
            if (image.material == grayMat)
            {
                image.material = null;
            }
        }

        /// <summary>
        /// 显示闪色效果
        /// </summary>
        public static void ShowColorFlash(this Image image)
        {
            if (colorFlashMat == null)
            {
                colorFlashMat = new Material(Shader.Find("UI/ColorFlash"));
            }
            image.material = colorFlashMat;
        }

        /// <summary>
        /// 隐藏闪色效果
        /// </summary>
        public static void HideColorFlash(this Image image)
        {
            if (image.material == colorFlashMat)
            {
                image.material = null;
            }
        }

        /// <summary>
        /// 设置宽度
        /// </summary>
        public static void SetWidth(this Image image, float v)
        {
            // sizeDelta equals the visible size only when the anchors meet at one point. With
            // stretched anchors it is an offset from the anchor area.
            image.rectTransform.sizeDelta = new Vector2(v, image.rectTransform.sizeDelta.y);
        }

        /// <summary>
        /// 设置高度
        /// </summary>
        public static void SetHeight(this Image image, float v)
        {
            image.rectTransform.sizeDelta = new Vector2(image.rectTransform.sizeDelta.x, v);
        }

        public static void SetSize(this Image image, float w, float h)
        {
            image.rectTransform.sizeDelta = new Vector2(w, h);
        }

        public static void SetSprite(this Image image, string resPath)
        {
            if (image == null)
            {
                return;
            }
            // The Sprite is looked up first. If none exists, a SpriteRenderer at the same path is
            // loaded and its sprite is used. If neither is found, the current sprite stays.
            Sprite sp = Resources.Load<Sprite>(resPath);
            if (sp != null)
            {
                image.sprite = sp;
            }
            else
            {
                var spriteRenderer = Resources.Load<SpriteRenderer>(resPath);
                if (spriteRenderer != null)
                {
                    image.sprite = spriteRenderer.sprite;
                }
            }
        }

        public static void SetSprite(this Image image, string abName, string assetName)
        {
            SetSprite(image, abName, assetName, false, false);
        }

        public static void SetSprite(this Image image, string abName, string assetName, bool cacheAB, bool cacheAsset)
        {
            // Whatever LoadAsset returns is assigned directly, so a failed load can leave the
            // image with a null sprite.
            image.sprite = Facade.Instance.GetManager<ResourceManager>("ResourceManager").LoadAsset<Sprite>(abName, assetName, cacheAB, cacheAsset, false);
        }
        public static void LoadImageByWWW(this Image image, string url)
        {
            // The coroutine runs on the MonoLinker singleton, not on the image. A second call for
            // the same image overwrites the stored handle, so a stop affects only the latest load.
            Coroutine co = LuaFramework.MonoSingle<MonoLinker>.Instance.StartCoroutine(LoadImage(image, url));
            if (image != null)
            {
                loadingCoroutines[image] = co;
            }
        }
        public static void StopLoadImageByWWW(this Image image)
        {
            Coroutine co;
            if (image != null && loadingCoroutines.TryGetValue(image, out co))
            {
                if (co != null)
                {
                    LuaFramework.MonoSingle<MonoLinker>.Instance.StopCoroutine(co);
                }
                loadingCoroutines.Remove(image);
            }
        }
        /// <summary>
        /// 通过WWW加载图片
        /// </summary>
        static IEnumerator LoadImage(this Image image, string url)
        {
            WWW www = new WWW(url);
            yield return www;
            // On a download error the current sprite stays unchanged. The image is checked again
            // because it may have been destroyed while the request was pending.
            if (www != null && string.IsNullOrEmpty(www.error))
            {
                if (image != null)
                {
                    Texture2D tex2D = www.texture;
                    // The sprite covers the whole downloaded texture and uses a centred pivot
                    // (0.5, 0.5).
                    Sprite sp = Sprite.Create(tex2D, new Rect(0, 0, tex2D.width, tex2D.height), new Vector2(0.5f, 0.5f));
                    image.sprite = sp;
                }
            }
        }
    }
}
