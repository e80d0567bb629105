/*
 * Static file-system helpers for saving textures as PNG files, for reading and writing text, bytes
 * and XML, and for copying, clearing and listing directories. A PNG save can start from a Texture
 * and shader, a RenderTexture, or a Texture2D. A Texture is blitted through the shader into a
 * temporary RenderTexture, that is read back into a Texture2D, and the Texture2D is encoded and
 * written. SaveXml, CopyFile and SavePNG create missing target directories, while SaveBytes and
 * SaveTxt expect the parent directory to exist already. The class keeps no state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Xml;
using System.Text;

namespace LuaFramework
{
    /// <summary>
    /// 文件和目录工具函数
    /// </summary>
    public static class IOUtils
    {
        #region 保存为PNG

        public static bool SavePNG(Texture inputTex, Shader outputShader, string directory, string pngName)
        {
            // Create a temporary RenderTexture of the same size as the texture
            RenderTexture tmp = RenderTexture.GetTemporary(
            inputTex.width,
            inputTex.height,
            0,
            RenderTextureFormat.ARGB32);

            // The shader runs as the blit material, so the saved pixels are the shader's output
            // and not the raw texture.
            Material mat1 = new Material(outputShader);
            //Blit the pixels on texture to the RenderTexture
            Graphics.Blit(inputTex, tmp, mat1);
            // The temporary RenderTexture must stay alive until its pixels have been read back, so
            // it is released only after this call.
            bool success = SavePNG(tmp, directory, pngName);
            // Release the temporary RenderTexture
            RenderTexture.ReleaseTemporary(tmp);
            return success;
        }

        public static bool SavePNG(RenderTexture rt, string directory, string pngName)
        {
            // ReadPixels reads from RenderTexture.active, so rt is made active for the read and
            // the previous target is restored afterwards. The method always returns true.
            RenderTexture prev = RenderTexture.active;
            RenderTexture.active = rt;

            Texture2D png = new Texture2D(rt.width, rt.height, TextureFormat.ARGB32, false);

            png.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
            SavePNG(png, directory, pngName);
            // The Texture2D is needed only for encoding, so it is destroyed at once.
            // DestroyImmediate also works in the editor outside play mode.
            UnityEngine.Object.DestroyImmediate(png);
            png = null;
            // Restore previously active render texture
            RenderTexture.active = prev;
            return true;
        }

        public static bool SavePNG(Texture2D texture2D, string directory, string pngName)
        {
            byte[] bytes = texture2D.EncodeToPNG();
            //如果目录不存在，创建目录
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            // The path is built as directory + "/" + name + ".png", so ("Out", "icon") gives
            // "Out/icon.png". FileMode.Create replaces an existing file.
            FileStream file = File.Open(directory + "/" + pngName + ".png", FileMode.Create);
            BinaryWriter writer = new BinaryWriter(file);
            writer.Write(bytes);
            file.Close();
            return true;
        }

        #endregion 保存为PNG

        public static string GetFileText(string fileName)
        {
            // Encoding.Default depends on the runtime and platform. The two-argument SaveTxt uses
            // the same encoding, so text written there reads back the same way here.
            return File.ReadAllText(fileName, Encoding.Default);
        }

        public static void SaveBytes(string fileName, byte[] bytes)
        {
            // FileMode.Create creates the file or truncates an existing one. The parent directory
            // is not created here.
            FileStream fileStream = new FileStream(fileName, FileMode.Create);
            fileStream.Write(bytes, 0, bytes.Length);
            fileStream.Flush();
            fileStream.Close();
            fileStream.Dispose();
        }

        public static void SaveTxt(string fileName, string content)
        {
            SaveTxt(fileName, content, Encoding.Default);
        }

        public static void SaveTxt(string fileName, string content, Encoding encoding)
        {
            FileStream fileStream = new FileStream(fileName, FileMode.Create);
            // Encoding.GetBytes emits no preamble, so no byte-order mark is written whatever the
            // encoding.
            byte[] bytes = encoding.GetBytes(content);
            fileStream.Write(bytes, 0, bytes.Length);
            fileStream.Flush();
            fileStream.Close();
            fileStream.Dispose();
        }

        public static void SaveXml(string fileName, XmlDocument xmlDocument)
        {
            FileInfo fileInfo = new FileInfo(fileName);
            if (!fileInfo.Directory.Exists)
            {
                Directory.CreateDirectory(fileInfo.DirectoryName);
            }

            XmlWriterSettings settings = new XmlWriterSettings();
            // UTF8Encoding(false) writes UTF-8 without a byte-order mark. NewLineHandling.Replace
            // normalises line breaks inside the text to the writer's newline characters.
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.NewLineHandling = NewLineHandling.Replace;
            XmlWriter writer = XmlWriter.Create(fileName, settings);

            xmlDocument.Save(writer);
            writer.Close();
        }

        public static void CopyFile(string sourcePath, string destinationPath, bool overwrite = true, bool delSource = false)
        {
            // A missing source is only logged and the method returns without throwing.
            if (!File.Exists(sourcePath))
            {
                Debug.LogErrorFormat("CopyFile Error,源文件不存在:{0}", sourcePath);
                return;
            }

            string dir = Path.GetDirectoryName(destinationPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // With overwrite false and an existing destination, File.Copy throws. When delSource
            // is true, the source is deleted after a successful copy, which turns the copy into a
            // move.
            File.Copy(sourcePath, destinationPath, overwrite);
            if (delSource)
            {
                File.Delete(sourcePath);
            }
        }

        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            // There is no existence check, so a missing source makes GetFileSystemInfos throw
            // DirectoryNotFoundException.
            DirectoryInfo info = new DirectoryInfo(sourcePath);
            Directory.CreateDirectory(destinationPath);
            foreach (FileSystemInfo fsi in info.GetFileSystemInfos())
            {
                String destName = Path.Combine(destinationPath, fsi.Name);
                if (fsi is FileInfo)
                {
                    // An existing destination file is deleted before the copy. Subdirectories are
                    // copied by recursion, so the whole tree is copied.
                    if (File.Exists(destName))
                    {
                        File.Delete(destName);
                    }
                    File.Copy(fsi.FullName, destName, true);
                }
                else
                {
                    if (!Directory.Exists(destName))
                    {
                        Directory.CreateDirectory(destName);
                    }
                    CopyDirectory(fsi.FullName, destName);
                }
            }
        }

        public static void CopyDirectory(string sourcePath, string destinationPath, string[] ignores)
        {
            // Unlike the two-argument overload, a missing source returns silently here.
            if (!Directory.Exists(sourcePath))
            {
                return;
            }
            DirectoryInfo info = new DirectoryInfo(sourcePath);
            Directory.CreateDirectory(destinationPath);
            foreach (FileSystemInfo fsi in info.GetFileSystemInfos())
            {

                bool ignore = false;
                for (int i = 0; i < ignores.Length; i++)
                {
                    // The test is a substring match on the full path, for files and directories
                    // alike. With ignores {".meta"}, "a/b.png.meta" is skipped. A skipped
                    // directory is never entered, so its whole subtree is left out.
                    if (fsi.FullName.Contains(ignores[i]))
                    {
                        ignore = true;
                        break;
                    }
                }
                if (ignore)
                {
                    continue;
                }
                String destName = Path.Combine(destinationPath, fsi.Name);
                if (fsi is FileInfo)
                {
                    File.Copy(fsi.FullName, destName, true);
                }
                else
                {
                    if (!Directory.Exists(destName))
                    {
                        Directory.CreateDirectory(destName);
                    }
                    CopyDirectory(fsi.FullName, destName, ignores);
                }
            }
        }

        /// <summary>
        /// Only the contents are removed; the directory itself stays. Subdirectories are deleted
        /// recursively, and a missing directory is a no-op.
        /// </summary>
        public static void ClearDirectory(string sourcePath)
        {
            if (!Directory.Exists(sourcePath))
            {
                return;
            }
            DirectoryInfo info = new DirectoryInfo(sourcePath);
            foreach (FileSystemInfo fsi in info.GetFileSystemInfos())
            {
                if (fsi is FileInfo)
                {
                    File.Delete(fsi.FullName);
                }
                else
                {
                    Directory.Delete(fsi.FullName, true);
                }
            }
        }

        public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption, string[] ignoreExtension)
        {
            // The method returns null for a missing path but an empty array for a path with no
            // matches, so callers must check for both.
            if (!Directory.Exists(path))
            {
                return null;
            }
            string[] results = Directory.GetFiles(path, searchPattern, searchOption);
            if (ignoreExtension == null)
            {
                return results;
            }
            List<string> temps = new List<string>();
            for (int i = 0; i < results.Length; i++)
            {
                // Path.GetExtension includes the leading dot and the match is case-sensitive, so
                // entries must look like ".meta". Files {"a.png", "a.png.meta"} with {".meta"}
                // give {"a.png"}.
                if (Array.IndexOf(ignoreExtension, Path.GetExtension(results[i])) == -1)
                {
                    temps.Add(results[i]);
                }
            }
            return temps.ToArray();
        }
    }
}
