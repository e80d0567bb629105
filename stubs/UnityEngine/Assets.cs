// Stand-in for the Unity engine: asset bundles, Resources, TextAsset and WWW.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// The assets made from one source (a bundle, or the Resources folder): each file gives its asset
    /// by extension, made once per kind and handed out again while it is alive.
    /// </summary>
    internal sealed class AssetCache
    {
        readonly Dictionary<string, Object> made = new Dictionary<string, Object>();

        internal IEnumerable<Object> All => made.Values;

        // key: the file (entry path); name: the asset's name; read: the file's bytes; want: the type asked for.
        internal Object Get(string key, string name, string ext, Func<byte[]> read, Type want)
        {
            string kind = Kind(ext.ToLowerInvariant(), want);
            if (kind == null) return null;
            if (made.TryGetValue(key + "|" + kind, out Object old) && old != null) return old;
            Object asset;
            switch (kind)
            {
                case "text": asset = new TextAsset { raw = read() }; break;
                case "manifest": asset = AssetBundleManifest.Parse(Utf8.Text(read())); break;
                case "texture": asset = Png(read(), name); break;
                case "sprite":
                    var tex = Get(key, name, ext, read, typeof(Texture2D)) as Texture2D;
                    asset = tex == null ? null : Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                    break;
                case "prefab": asset = GameObject.CreatePrefab(name, Utf8.Text(read())); break;
                // An .mp3 or .ogg clip gets a length of 0 here, unlike Unity, where
                // AudioClip.length is the clip's real duration. Only a WAV file's length is
                // measured.
                default: asset = new AudioClip { lengthSeconds = ext.ToLowerInvariant() == ".wav" ? WavSeconds(read()) : 0f }; break;
            }
            if (asset == null) return null;
            asset.name = name;
            made[key + "|" + kind] = asset;
            return asset;
        }

        static string Kind(string ext, Type want)
        {
            switch (ext)
            {
                case ".png": return want == typeof(Sprite) ? "sprite" : "texture";
                case ".txt" when want == typeof(AssetBundleManifest): return "manifest";
                case ".txt": case ".xml": case ".bytes": case ".lua": return "text";
                case ".prefab": return "prefab";
                case ".wav": case ".mp3": case ".ogg": return "audio";
                default: return null;
            }
        }

        internal static Texture2D Png(byte[] data, string name)
        {
            try { return Texture2D.FromPNG(data); }
            catch (Exception e) { Debug.LogError("Not a PNG image: " + name + " (" + e.Message + ")"); return null; }
        }

        // Seconds of sound in a RIFF/WAVE file: the data chunk's size over the fmt chunk's byte rate.
        static float WavSeconds(byte[] b)
        {
            if (b.Length < 12 || Encoding.ASCII.GetString(b, 0, 4) != "RIFF" || Encoding.ASCII.GetString(b, 8, 4) != "WAVE") return 0f;
            int byteRate = 0;
            for (int at = 12; at + 8 <= b.Length;)
            {
                string id = Encoding.ASCII.GetString(b, at, 4);
                int size = BitConverter.ToInt32(b, at + 4);
                if (id == "fmt " && at + 20 <= b.Length) byteRate = BitConverter.ToInt32(b, at + 16);
                if (id == "data") return byteRate > 0 ? (float)((uint)size / (double)byteRate) : 0f;
                if (size < 0) break;
                at += 8 + size + (size & 1);
            }
            return 0f;
        }
    }

    internal static class Utf8
    {
        // UTF-8 text with a leading byte order mark left out.
        internal static string Text(byte[] b) =>
            b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? Encoding.UTF8.GetString(b, 3, b.Length - 3) : Encoding.UTF8.GetString(b);
    }

    /// <summary>A bundle file is a zip archive; each entry "AssetName.ext" is an asset.</summary>
    public sealed class AssetBundle : Object
    {
        // Bundles loaded and not unloaded, by full path: the same file cannot be loaded twice.
        static readonly Dictionary<string, AssetBundle> loaded = new Dictionary<string, AssetBundle>();
        string fullPath;
        ZipArchive zip;
        readonly AssetCache assets = new AssetCache();

        public static AssetBundle LoadFromFile(string path)
        {
            string full = Path.GetFullPath(path);
            if (!File.Exists(full)) { Debug.LogError("AssetBundle file not found: " + path); return null; }
            if (loaded.TryGetValue(full, out AssetBundle old) && old != null && old.zip != null)
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            ZipArchive zip;
            try { zip = new ZipArchive(new MemoryStream(File.ReadAllBytes(full)), ZipArchiveMode.Read); }
            catch (InvalidDataException) { Debug.LogError("Not an AssetBundle (zip) file: " + path); return null; }
            var bundle = new AssetBundle { fullPath = full, zip = zip };
            bundle.name = Path.GetFileName(full);
            loaded[full] = bundle;
            return bundle;
        }
        // Loaded at once, so the request is done at once.
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) => new AssetBundleCreateRequest { bundle = LoadFromFile(path) };
        public T LoadAsset<T>(string name) where T : Object => Load(name, typeof(T)) as T;
        public AssetBundleRequest LoadAssetAsync(string name, Type type) => new AssetBundleRequest { loaded = Load(name, type) };
        public Object[] LoadAllAssets() =>
            Entries().Select(e => Make(e, typeof(Object))).Where(a => a != null).ToArray();
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (zip == null) return;
            if (loaded.TryGetValue(fullPath, out AssetBundle b) && ReferenceEquals(b, this)) loaded.Remove(fullPath);
            zip.Dispose();
            zip = null;
            if (unloadAllLoadedObjects)
                foreach (Object asset in assets.All.ToList())
                    if (asset != null) DestroyImmediate(asset);
        }

        // The first entry with that name whose asset is of the wanted type.
        Object Load(string name, Type type)
        {
            if (zip == null) { Debug.LogError("The AssetBundle " + this.name + " is unloaded; cannot load " + name); return null; }
            foreach (ZipArchiveEntry e in Entries().Where(e => Matches(e.FullName, name)))
            {
                Object asset = Make(e, type);
                if (asset != null && type.IsInstanceOfType(asset)) return asset;
            }
            return null;
        }

        IEnumerable<ZipArchiveEntry> Entries() => zip == null ? Enumerable.Empty<ZipArchiveEntry>() : zip.Entries.Where(e => !e.FullName.EndsWith("/"));

        Object Make(ZipArchiveEntry e, Type type) =>
            assets.Get(e.FullName, Path.GetFileNameWithoutExtension(e.Name), Path.GetExtension(e.Name), () => Read(e), type);

        static byte[] Read(ZipArchiveEntry e)
        {
            using var s = e.Open();
            var ms = new MemoryStream();
            s.CopyTo(ms);
            return ms.ToArray();
        }

        // An asset is named by the entry's file name or its full path, with or without the extension.
        static bool Matches(string entryPath, string name)
        {
            string noExt = entryPath.Substring(0, entryPath.Length - Path.GetExtension(entryPath).Length);
            string last = entryPath.Substring(entryPath.LastIndexOf('/') + 1);
            return new[] { noExt, entryPath, Path.GetFileNameWithoutExtension(last), last }
                .Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
        }
    }
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle bundle;
        public AssetBundle assetBundle => bundle;
    }
    public class AssetBundleRequest : AsyncOperation
    {
        internal Object loaded;
        public Object asset => loaded;
    }
    /// <summary>From AssetBundleManifest.txt: a line "bundle: dep dep" per bundle.</summary>
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> direct = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        internal static AssetBundleManifest Parse(string text)
        {
            var m = new AssetBundleManifest();
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon <= 0) continue;
                string[] deps = line.Substring(colon + 1).Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                m.direct[line.Substring(0, colon).Trim()] = deps;
            }
            return m;
        }

        // Every bundle it needs, directly or through others, each once, without itself.
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { assetBundleName };
            void Visit(string bundle)
            {
                if (!direct.TryGetValue(bundle, out string[] deps) && !direct.TryGetValue(bundle + ".unity3d", out deps)) return;
                foreach (string d in deps)
                    if (seen.Add(d)) { all.Add(d); Visit(d); }
            }
            Visit(assetBundleName);
            return all.ToArray();
        }
    }
    /// <summary>Plain files under Resources beside the program (src/Resources is copied there).</summary>
    public static class Resources
    {
        static readonly AssetCache assets = new AssetCache();
        static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        // The file whose path without its extension is path, whatever the extension.
        public static T Load<T>(string path) where T : Object
        {
            if (string.IsNullOrEmpty(path)) return null;
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? ""), name = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return null;
            foreach (string file in Directory.GetFiles(dir).Where(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.Ordinal))
                if (assets.Get(file, name, Path.GetExtension(file), () => File.ReadAllBytes(file), typeof(T)) is T asset) return asset;
            return null;
        }
        /// <summary>
        /// Nothing is unloaded here, unlike Unity, which frees the loaded assets that nothing
        /// references any more.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }
    public class TextAsset : Object
    {
        internal byte[] raw = new byte[0];
        string decoded;
        public string text => decoded ??= Utf8.Text(raw);
        public byte[] bytes => raw;
    }
    /// <summary>
    /// A download started at once: http(s) on a background task with one shared HttpClient, a file://
    /// URL or a plain path read from disk. A coroutine that yields it waits until it is done.
    /// </summary>
    public class WWW : IDisposable, IAsyncWait
    {
        static readonly HttpClient http = new HttpClient();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool done;
        byte[] data;
        string failure, decoded;
        Texture2D image;
        long received, total = -1;

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            if (url != null && (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
                Task.Run(() => Fetch(form));
            else
                ReadFile(url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? url.Substring("file://".Length) : url);
        }
        public string url { get; }
        public string error => done ? failure : null;
        public string text => done && data != null ? decoded ??= Utf8.Text(data) : "";
        public byte[] bytes => done && data != null ? data : new byte[0];
        public int bytesDownloaded => (int)Interlocked.Read(ref received);
        public float progress => done ? 1f : total > 0 ? Math.Min(1f, (float)Interlocked.Read(ref received) / total) : 0f;
        /// <summary>
        /// When the data can't be decoded, this gives null and logs an error. Unity instead gives a
        /// small question-mark texture for data that is not an image.
        /// </summary>
        public Texture2D texture => done && failure == null && data != null ? image ??= AssetCache.Png(data, url) : null;
        public void Dispose()
        {
            cancel.Cancel();
            data = null;
        }
        bool IAsyncWait.IsDone => done;

        void ReadFile(string path)
        {
            try { data = File.ReadAllBytes(path); received = total = data.Length; }
            catch (Exception e) { failure = e.Message; }
            done = true;
        }

        async Task Fetch(WWWForm form)
        {
            try
            {
                using var request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
                using HttpResponseMessage response = await http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancel.Token);
                total = response.Content.Headers.ContentLength ?? -1;
                var body = new MemoryStream();
                using (Stream s = await response.Content.ReadAsStreamAsync(cancel.Token))
                {
                    var buffer = new byte[81920];
                    for (int n; (n = await s.ReadAsync(buffer, cancel.Token)) > 0;)
                    {
                        body.Write(buffer, 0, n);
                        Interlocked.Add(ref received, n);
                    }
                }
                data = body.ToArray();
                int status = (int)response.StatusCode;
                if (status >= 400) failure = status + " " + (response.ReasonPhrase ?? response.StatusCode.ToString());
            }
            catch (Exception e) { failure = e.Message; }
            finally { done = true; }
        }
    }
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public WWWForm() { }
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

}
