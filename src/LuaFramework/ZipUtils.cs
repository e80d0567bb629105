using System.IO;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using UnityEngine;
using Archive = ICSharpCode.SharpZipLib.Zip.ZipFile;

namespace LuaFramework
{
    /// <summary>
    /// Zip archives of files and folders, optionally with a password, and deflate of bytes in
    /// memory. A missing source or an archive that cannot be read gives false.
    /// </summary>
    public static class ZipUtils
    {
        /// <summary>
        /// Compresses the bytes (zlib deflate).
        /// </summary>
        public static byte[] Encode(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (DeflaterOutputStream deflater = new DeflaterOutputStream(output))
            {
                deflater.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }

        /// <summary>
        /// Decompresses what Encode made.
        /// </summary>
        public static byte[] Decode(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (InflaterInputStream inflater = new InflaterInputStream(new MemoryStream(data)))
            {
                inflater.CopyTo(output);
            }
            return output.ToArray();
        }

        /// <summary>
        /// Zips every file under dir, named by its path relative to dir.
        /// </summary>
        public static bool ZipDirectory(string dir, string zipPath, string password = null)
        {
            if (!Directory.Exists(dir))
            {
                return false;
            }
            return Write(zipPath, password, dir, Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
        }

        public static bool ZipFile(string file, string zipPath, string password = null)
        {
            if (!File.Exists(file))
            {
                return false;
            }
            return Write(zipPath, password, Path.GetDirectoryName(Path.GetFullPath(file)), new string[] { file });
        }

        /// <summary>
        /// Zips a folder or a single file, whichever path names.
        /// </summary>
        public static bool Zip(string path, string zipPath, string password = null)
        {
            return Directory.Exists(path) ? ZipDirectory(path, zipPath, password) : ZipFile(path, zipPath, password);
        }

        /// <summary>
        /// Extracts the archive into outDir; with a file filter, only the entries whose names
        /// match that regular expression. An entry whose path leads outside outDir is not written,
        /// and the result is then false; so it is for a wrong or missing password.
        /// </summary>
        public static bool UnZip(string zipPath, string outDir, string password = null, string fileFilter = null)
        {
            if (!File.Exists(zipPath))
            {
                return false;
            }
            string root = Path.GetFullPath(outDir).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            bool whole = true;
            using (Archive archive = new Archive(zipPath))
            {
                archive.Password = password;
                foreach (ZipEntry entry in archive)
                {
                    string path = Path.GetFullPath(Path.Combine(root, entry.Name));
                    if (!path.StartsWith(root, System.StringComparison.Ordinal))
                    {
                        Debug.LogWarning("zip entry outside target folder: " + entry.Name);
                        whole = false;
                        continue;
                    }
                    if (!entry.IsFile || !string.IsNullOrEmpty(fileFilter) && !Regex.IsMatch(entry.Name, fileFilter))
                    {
                        continue;
                    }
                    Stream input;
                    try
                    {
                        input = archive.GetInputStream(entry);
                    }
                    catch (ZipException)
                    {
                        return false;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    try
                    {
                        using (input)
                        using (FileStream output = File.Create(path))
                        {
                            input.CopyTo(output);
                        }
                    }
                    catch (System.Exception)
                    {
                        // A wrong password that passes the one-byte check fails here instead.
                        File.Delete(path);
                        return false;
                    }
                }
            }
            return whole;
        }

        static bool Write(string zipPath, string password, string root, string[] files)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(zipPath)));
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipPath)))
            {
                zip.Password = password;
                foreach (string file in files)
                {
                    zip.PutNextEntry(new ZipEntry(Path.GetRelativePath(root, file).Replace('\\', '/')));
                    using (FileStream input = File.OpenRead(file))
                    {
                        input.CopyTo(zip);
                    }
                }
            }
            return true;
        }
    }
}
