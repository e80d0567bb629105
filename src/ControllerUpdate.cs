/*
 * Runs the startup resource update. It reads version numbers from the persistent folder, from the
 * bundled StreamingAssets and, in update mode, from the update server. When needed, it copies
 * bundled files into the persistent folder and downloads a zip and changed files from the server,
 * then rebuilds the language table and view attributes. Updateing orders these steps, and the
 * version and download fields carry results from one step to the next; Update reads the download
 * fields each frame to report progress. After resources are ready, a login URL and an update
 * notice are fetched, and command 2 finally starts Lua and removes this controller.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.Text.RegularExpressions;
using System.Xml;
using System.Globalization;

public class ControllerUpdate : ControllerBase
{
    /// <summary>
    /// One server file that needs downloading: its relative name on the server, its byte size from
    /// files.txt (summed into the progress totals) and the absolute path it is written to.
    /// </summary>
    struct UpdateFile
    {
        public string name;
        public int size;
        public string localFile;

        public UpdateFile(string name, int size, string localFile)
        {
            this.name = name;
            this.size = size;
            this.localFile = localFile;
        }
    }

    /// <summary>
    /// Version parsed from version.txt in the persistent folder, or 0 when that file is missing; it
    /// is overwritten after a clean extraction or a finished download, so later comparisons see the
    /// new value.
    /// </summary>
    private double persistentVersion;
    /// <summary>
    /// First line of the bundled version.txt; 0 when it cannot be read, which also makes
    /// ExtractResource skip extraction.
    /// </summary>
    private double streamingVersion;
    /// <summary>
    /// Language code from the second line of the bundled version.txt, compared with the current
    /// Localization language.
    /// </summary>
    private string streamingLang;
    /// <summary>
    /// Selects StreamingAssets (true) or the persistent folder (false) as the source for resources
    /// in OnUpdateDone and for Lua in StartLua.
    /// </summary>
    private bool streamingEnable;
    /// <summary>
    /// Raw bytes of the bundled version.txt, written into the persistent folder only after every
    /// bundled file was copied.
    /// </summary>
    private byte[] streamingVersionBytes;
    private double serverVersion;
    /// <summary>
    /// Raw bytes of the server version.txt, written into the persistent folder when DownLoad
    /// finishes.
    /// </summary>
    private byte[] serverVersionBytes;

    /// <summary>
    /// Built by DownLoadPrepare and null before that; Update uses the null to tell the zip download
    /// apart from the per-file downloads.
    /// </summary>
    private List<UpdateFile> downLoadFiles = null;
    /// <summary>
    /// Sum of the sizes of all queued files, used as the progress denominator.
    /// </summary>
    private int downLoadSizeTotal = 0;
    /// <summary>
    /// Sizes of the files already written, not counting the file currently downloading.
    /// </summary>
    private int downLoadSizeLoaded = 0;
    /// <summary>
    /// Request currently in flight for the zip or the current file; Update polls it for progress.
    /// </summary>
    private WWW downLoadWWW = null;
    /// <summary>
    /// Position in downLoadFiles of the file being downloaded.
    /// </summary>
    private int downLoadIndex = 0;

    public ControllerUpdate() { }
    protected override void Awake()
    {
        base.Awake();
        cache = true;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    // Update is called once per frame
    private void Update()
    {
        // Progress is posted only while a tracked request exists and has no error.
        if (downLoadWWW != null && downLoadWWW.error == null)
        {
            if (downLoadFiles != null)
            {
                // During per-file downloads, progress is the finished bytes plus the current
                // file's share, e.g. 3000 loaded and a 1000-byte file at progress 0.5 gives 3500
                // of the total.
                PostNotification("UPDATE_PROGRESS", downLoadSizeLoaded + Mathf.FloorToInt(downLoadWWW.progress * downLoadFiles[downLoadIndex].size), downLoadSizeTotal);
            }
            else
            {
                // The zip has no known size, so its total is estimated as bytes so far divided by
                // progress, e.g. 200 bytes at progress 0.25 gives 800.
                PostNotification("UPDATE_PROGRESS", Mathf.FloorToInt(downLoadWWW.bytesDownloaded), Mathf.FloorToInt(downLoadWWW.bytesDownloaded / downLoadWWW.progress));
            }
        }
    }

    /// <summary>
    /// Command 1 starts the update coroutine. Command 2 starts Lua after the delay in seconds given
    /// as a boxed float in the first argument. Every command returns null.
    /// </summary>
    public override object ExecuteCommand(int cmdId, params object[] cmdArgs)
    {
        switch (cmdId)
        {
            case 1:
                {
                    UpdateStart();
                    return null;
                }
            case 2:
                {
                    InitLua((float)cmdArgs[0]);
                    return null;
                }
            default:
                return null;
        }
    }

    void UpdateStart()
    {
        StartCoroutine(Updateing());
    }

    /// <summary>
    /// Points the resource manager at the folder chosen by streamingEnable and records that
    /// folder's version before any asset loads below. It then refills Localization from Language,
    /// Language2 and Language3 in that order, imports view attributes and starts the login-URL
    /// request.
    /// </summary>
    void OnUpdateDone()
    {
        if (streamingEnable)
        {
            ResManager.SetBaseUrl(Util.streamingAssetsPath);
            AppConst.assetVersion = streamingVersion.ToString();
        }
        else
        {
            AppConst.assetVersion = persistentVersion.ToString();
            ResManager.SetBaseUrl(CSharpSingle<Localization>.Instance.PersistentDataPath);
        }
        GetView<ScenePortal>("ScenePortal").SwitchMusic();
        CSharpSingle<Localization>.Instance.Clear();
        // Only lines starting with digits followed by '=', such as "12=Start", are entries; any
        // other non-blank piece is logged as invalid.
        Regex itemRegex = new Regex(@"^[0-9]+=");
        string fileContent = ResManager.LoadAsset<TextAsset>("Language", "Language", false, false, false).text;
        // Language is line-based, and escaped \n, \r and \t in its values are turned into real
        // control characters.
        string[] lines = fileContent.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
        char[] separators = new char[] { '=' };

        for (int i = 0; i < lines.Length; ++i)
        {
            if (itemRegex.Match(lines[i]).Length > 0)
            {
                // Splitting into at most two parts keeps further '=' inside the value, e.g.
                // "7=a=b" gives key 7 and value "a=b".
                string[] kv = lines[i].Split(separators, 2);
                kv[1] = kv[1].Replace("\\n", "\n");
                kv[1] = kv[1].Replace("\\r", "\r");
                kv[1] = kv[1].Replace("\\t", "\t");
                CSharpSingle<Localization>.Instance.Add(int.Parse(kv[0]), kv[1]);
            }
            else
            {
                if (lines[i].Trim() != string.Empty)
                {
                    Debugger.LogWarning("language注释(不合法):" + lines[i]);
                }
            }
        }

        fileContent = ResManager.LoadAsset<TextAsset>("Language2", "Language2", false, false, false).text;
        // Language2 wraps each entry as --[[id=text]]--, so splitting on the markers yields the
        // entries plus the whitespace between them. Blank pieces are skipped, and values may span
        // lines and are stored without unescaping.
        lines = fileContent.Split(new string[] { "--[[", "]]--" }, StringSplitOptions.None);
        for (int i = 0; i < lines.Length; ++i)
        {
            if (itemRegex.Match(lines[i]).Length > 0)
            {
                string[] kv = lines[i].Split(separators, 2);
                CSharpSingle<Localization>.Instance.Add(int.Parse(kv[0]), kv[1]);
            }
            else
            {
                if (lines[i].Trim() != string.Empty)
                {
                    Debugger.LogWarning("language2注释(不合法):" + lines[i]);
                }
            }
        }

        //扩展Language3
        fileContent = Language3Util.GetInstance.GetAllText();
        // Language3.txt uses the same marker format that Language3Util.SaveText writes, so it is
        // parsed the same way; GetAllText returns an empty string when the file did not exist.
        lines = fileContent.Split(new string[] { "--[[", "]]--" }, StringSplitOptions.None);
        for (int i = 0; i < lines.Length; ++i)
        {
            if (itemRegex.Match(lines[i]).Length > 0)
            {
                string[] kv = lines[i].Split(separators, 2);
                CSharpSingle<Localization>.Instance.Add(int.Parse(kv[0]), kv[1]);
            }
            else
            {
                if (lines[i].Trim() != string.Empty)
                {
                    Debugger.LogWarning("language3注释(不合法):" + lines[i]);
                }
            }
        }

        // The Views asset must be well-formed XML; LoadXml throws on anything else.
        var viewsText = ResManager.LoadAsset<TextAsset>("Views", "Views", false, false, false).text;
        var doc = new XmlDocument();
        doc.LoadXml(viewsText);

        facade.viewCore.ImportAttrisFromAssetBundle(doc);
        HideView("PanelUpdate");
        // Begins the chain that fetches the login URL and update notice, which ends by sending
        // command 2.
        GetLoginUrl();
    }

    /// <summary>
    /// The three version reads must finish before streamingEnable is computed, and extraction must
    /// run before UpdateResource because it can change persistentVersion. The yield after showing
    /// the views lets a frame pass before the file work starts.
    /// </summary>
    IEnumerator Updateing()
    {
        ShowView("ScenePortal");
        ShowView("PanelUpdate");
        yield return null;
        ReadPersistentVersion();
        yield return StartCoroutine(ReadStreamingVersion());
        yield return StartCoroutine(ReadServerVersion());
        // StreamingAssets qualifies when its language matches and it is at least as new as the
        // server, or when the server version is unknown (0) and a bundled version exists.
        streamingEnable = (streamingLang == CSharpSingle<Localization>.Instance.Language) && (serverVersion <= streamingVersion || (streamingVersion != 0 && serverVersion == 0));

        streamingEnable = false;

        // When StreamingAssets is not used directly, the persistent folder is first filled from
        // the bundle and then brought up to the server version.
        if (!streamingEnable)
        {
            yield return StartCoroutine(ExtractResource());
            yield return StartCoroutine(UpdateResource());
        }
        OnUpdateDone();
        yield break;
    }

    /// <summary>
    /// Only posts a message, and each caller decides whether to retry. With no network reachable, a
    /// hint is shown in chs, cht or otherwise English; in any other case the URL and error text are
    /// shown.
    /// </summary>
    void DownloadError(string url, string error)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            switch (CSharpSingle<Localization>.Instance.Language)
            {
                case "chs":
                    PostNotification("UPDATE_MESSAGE", "请检查您的网络连接并重试。");
                    break;
                case "cht":
                    PostNotification("UPDATE_MESSAGE", "請檢查您的網絡連接並重試。");
                    break;
                default:
                    PostNotification("UPDATE_MESSAGE", "Please check your network connection and try again");
                    break;
            }
        }
        else
        {
            PostNotification("UPDATE_MESSAGE", string.Format("download error![url={0}，error={1}]", url, error));
        }
    }

    /// <summary>
    /// Parses only the first line, with the invariant culture so "1.25" reads as 1.25 in any
    /// locale; a line that is not a number throws FormatException.
    /// </summary>
    void ReadPersistentVersion()
    {
        string versionFilePath = CSharpSingle<Localization>.Instance.PersistentDataPath + "/version.txt";
        if (File.Exists(versionFilePath))
        {
            string versionString = File.ReadAllText(versionFilePath);
            string[] versionLines = versionString.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            persistentVersion = Double.Parse(versionLines[0], CultureInfo.InvariantCulture);
        }
        else
        {
            persistentVersion = 0;
        }
        Debugger.Log(string.Format("Local版本号:{0} {1}", versionFilePath, persistentVersion));
    }

    /// <summary>
    /// The bundled version.txt is expected to hold the version on its first line and the language
    /// code on its second.
    /// </summary>
    IEnumerator ReadStreamingVersion()
    {
        WWW www = new WWW(Util.streamingAssetsPath + "/version.txt");
        yield return www;
        if (www.error == null)
        {
            string[] versionLines = www.text.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            streamingVersion = Double.Parse(versionLines[0], CultureInfo.InvariantCulture);
            streamingLang = versionLines[1];
            streamingVersionBytes = www.bytes;
        }
        else
        {
            streamingVersion = 0;
            streamingLang = null;
        }
        Debugger.Log(string.Format("Streaming版本号:{0} {1}", www.url, streamingVersion));
    }

    /// <summary>
    /// In update mode the request is retried every second until it succeeds, so startup waits here
    /// for as long as the server cannot be reached. The timestamp query parameter gives every
    /// attempt a distinct URL.
    /// </summary>
    IEnumerator ReadServerVersion()
    {
        if (AppConst.updateMode)
        {
            while (true)
            {
                WWW www = new WWW(string.Format("{0}/{1}/{2}?v={3}", AppConst.realUpdateUrl, CSharpSingle<Localization>.Instance.Language, "version.txt", DateTime.Now.ToString("yyyyMMddHHmmss")));
                yield return www;
                if (www.error != null)
                {
                    DownloadError(www.url, www.error);
                    yield return new WaitForSeconds(1);
                }
                else
                {
                    string[] versionLines = www.text.Trim().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                    serverVersion = Double.Parse(versionLines[0], CultureInfo.InvariantCulture);
                    serverVersionBytes = www.bytes;
                    Debugger.Log(string.Format("Server版本号:{0} {1}", www.url, serverVersion));
                    break;
                }
            }
        }
        else
        {
            // With update mode off, the server version stays 0, which lets the bundled copy win
            // the streamingEnable test.
            serverVersion = 0;
            Debugger.Log(string.Format("Server版本号:{0}", serverVersion));
        }
    }

    /// <summary>
    /// Copying is skipped when there is no bundled version, when the bundle's language differs, or
    /// when the persistent folder has its lua folder, version.txt and StreamingAssets file and is
    /// at least as new. Otherwise the persistent folder is wiped and each file named in the bundled
    /// files.txt is copied into it.
    /// </summary>
    IEnumerator ExtractResource()
    {
        bool needExtract = false;
        if (streamingVersion == 0)
        {
            Debug.LogWarning("首包中没有找到version.txt,无streamingAssets资源，跳过解压");
        }
        else if (streamingLang != CSharpSingle<Localization>.Instance.Language)
        {
            Debug.LogWarning("首包中streamingAssets资源与本地语言不匹配");
        }
        else if (!Directory.Exists(CSharpSingle<Localization>.Instance.PersistentDataPath) ||
        !Directory.Exists(CSharpSingle<Localization>.Instance.PersistentDataPath + "/lua/") ||
        !File.Exists(CSharpSingle<Localization>.Instance.PersistentDataPath + "/version.txt") ||
        !File.Exists(CSharpSingle<Localization>.Instance.PersistentDataPath + "/StreamingAssets") ||
        streamingVersion > persistentVersion)
        {
            needExtract = true;
        }
        if (!needExtract)
            yield break;
        string[] streamingFilesLines = null;
        WWW www = new WWW(Util.streamingAssetsPath + "/files.txt");
        yield return www;
        if (www.error == null)
        {
            streamingFilesLines = www.text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
        }
        else
        {
            DownloadError(www.url, www.error);
            yield break;
        }
        // Errors from deleting or recreating the folder are ignored, so they only surface later as
        // failed writes.
        try
        {
            if (Directory.Exists(CSharpSingle<Localization>.Instance.PersistentDataPath))
                Directory.Delete(CSharpSingle<Localization>.Instance.PersistentDataPath, true);
        }
        catch { }
        try
        {
            if (!Directory.Exists(CSharpSingle<Localization>.Instance.PersistentDataPath))
                Directory.CreateDirectory(CSharpSingle<Localization>.Instance.PersistentDataPath);
        }
        catch { }
        int extractError = 0;
        // Each line has the form name|..., and only the name is used here; the piece after the
        // last line break is not processed.
        for (int i = 0; i < streamingFilesLines.Length - 1; i++)
        {
            string file = streamingFilesLines[i];
            string[] fInfo = file.Split('|');
            www = new WWW(string.Format("{0}/{1}", Util.streamingAssetsPath, fInfo[0]));
            yield return www;
            if (www.error == null)
            {
                if (WriteFile(string.Format("{0}/{1}", CSharpSingle<Localization>.Instance.PersistentDataPath, fInfo[0]), www.bytes))
                    Debugger.Log("解包成功:>" + fInfo[0]);
                else
                    extractError++;
            }
            else
            {
                extractError++;
                Debugger.Log("解包失败:>" + fInfo[0]);
            }
            // Reports the loop index against the number of pieces, e.g. three files plus the
            // trailing piece post 0, 1 and 2 of 4.
            PostNotification("EXTRACT_PROGRESS", i, streamingFilesLines.Length);
            yield return new WaitForEndOfFrame();
        }
        // version.txt is written only when every copy succeeded. After a failure the wiped folder
        // has no version.txt, so the next launch reads version 0.
        if (extractError == 0)
        {
            WriteFile(CSharpSingle<Localization>.Instance.PersistentDataPath + "/version.txt", streamingVersionBytes);
            persistentVersion = streamingVersion;
            yield return new WaitForEndOfFrame();
        }
        else
        {
            Debug.LogError("解压存在Error，不写version.txt,后续触发更新逻辑。");
        }
        Debugger.Log("解包完成!!!");
    }

    /// <summary>
    /// A persistent version of 0 means there is no usable local copy, so the full 0.zip is tried
    /// first. The MD5 comparison then runs whenever the server is newer. persistentVersion stays 0
    /// in memory after unpacking, so the comparison still runs for any server version above 0 and
    /// fetches only the files that differ.
    /// </summary>
    IEnumerator UpdateResource()
    {
        if (AppConst.updateMode)
        {
            if (persistentVersion == 0)
            {
                yield return DownLoadZip();
            }
            if (serverVersion > persistentVersion)
            {
                yield return StartCoroutine(DownLoadPrepare());
                yield return StartCoroutine(DownLoad());
                yield return null;
            }
        }

        yield break;
    }

    /// <summary>
    /// 读取zip
    /// </summary>
    /// <returns></returns>
    IEnumerator DownLoadZip()
    {
        //搜zip
        downLoadWWW = new WWW(string.Format("{0}/{1}/{2}?v={3}", AppConst.realUpdateUrl, CSharpSingle<Localization>.Instance.Language, "0.zip", DateTime.Now.ToString("yyyyMMddHHmmss")));
        // Kept in downLoadWWW so Update reports the zip's progress; a request error leaves this
        // step quietly, and the per-file download covers everything instead.
        yield return downLoadWWW;
        if (downLoadWWW.error != null)
        {
            yield break;
        }

        string zipFilePath = string.Format("{0}/{1}", CSharpSingle<Localization>.Instance.PersistentDataPath, "0.zip");
        // The compressed byte count is the progress denominator; unpacked bytes are clamped to it,
        // so the reported value never passes 100%.
        int totalSize = downLoadWWW.bytesDownloaded;
        int upZipSize = 0;
        int tmpSize = 0;
        //保存
        try
        {
            // A failed write is turned into an exception so the catch ends the zip step.
            if (!WriteFile(zipFilePath, downLoadWWW.bytes)) throw new IOException("write failed: " + zipFilePath);
            downLoadWWW.Dispose();
            downLoadWWW = null;
        }
        catch
        {
            yield break;
        }
        //解压zip
        string zipedFolder = CSharpSingle<Localization>.Instance.PersistentDataPath;
        FileStream fs = null;
        ZipInputStream zipStream = null;
        ZipEntry ent = null;
        if (!File.Exists(zipFilePath))
        {
            Debug.LogErrorFormat("解压文件不存在:{0}", zipFilePath);
            yield break;
        }
        if (!Directory.Exists(zipedFolder))
        {
            Directory.CreateDirectory(zipedFolder);
        }
        try
        {
            zipStream = new ZipInputStream(File.OpenRead(zipFilePath));
        }
        catch
        {
            yield break;
        }
        // Each entry is unpacked under the persistent folder; a failure inside any entry ends the
        // whole step before the completeness check below.
        while ((ent = zipStream.GetNextEntry()) != null)
        {
            try
            {
                if (string.IsNullOrEmpty(ent.Name)) continue;
                string fileName = Path.Combine(zipedFolder, ent.Name);
                // An entry whose resolved path leaves the target folder, such as "../x", is
                // skipped.
                if (!IsUnderFolder(zipedFolder, fileName))
                {
                    Debugger.LogWarning("zip entry outside target folder: " + ent.Name);
                    continue;
                }
                // A name ending in a separator is a directory entry and only creates that folder.
                if (fileName.EndsWith(@"\") || fileName.EndsWith("/"))
                {
                    Directory.CreateDirectory(fileName);
                    continue;
                }
                FileInfo _info = new FileInfo(fileName);
                if (!_info.Directory.Exists)
                {
                    _info.Directory.Create();
                }
                fs = File.Create(fileName);
                // Entry data is copied in 2048-byte chunks until Read returns 0.
                int size = 2048;
                byte[] data = new byte[size];
                while (true)
                {
                    size = zipStream.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        fs.Write(data, 0, size);
                        upZipSize += size;
                        if (upZipSize > totalSize)
                        {
                            upZipSize = totalSize;
                        }
                        tmpSize += size;
                    }
                    else
                    {
                        break;
                    }
                }
                fs.Flush();
                fs.Close();
                fs.Dispose();
                fs = null;
            }
            catch
            {
                yield break;
            }
            // A frame is yielded and progress posted only after a batch of bytes has built up
            // since the last report, so a large zip unpacks over several frames.
            if (tmpSize > 419430)
            {
                tmpSize = 0;
                yield return null;
                PostNotification("EXTRACT_PROGRESS", upZipSize, totalSize);
            }
        }

        if (zipStream != null)
        {
            zipStream.Close();
            zipStream.Dispose();
            zipStream = null;
        }

        // The zip is removed only after every entry was processed.
        DeleteFile(zipFilePath);

        string localFilePath = Path.Combine(CSharpSingle<Localization>.Instance.PersistentDataPath, "files.txt");

        // The unpacked files.txt serves as the completeness check. If any listed file is missing,
        // or files.txt itself is absent, the version is reset to 0 and version.txt deleted.
        // files.txt is then removed.
        if (File.Exists(localFilePath))
        {
            string[] fileLines = File.ReadAllText(localFilePath).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            for (int i = 0; i < fileLines.Length - 1; i++)
            {
                string[] fInfo = fileLines[i].Split('|');
                if (!File.Exists(string.Format("{0}/{1}", CSharpSingle<Localization>.Instance.PersistentDataPath, fInfo[0])))
                {
                    persistentVersion = 0;
                    DeleteFile(Path.Combine(CSharpSingle<Localization>.Instance.PersistentDataPath, "version.txt"));
                    break;
                }
            }
            DeleteFile(localFilePath);
        }
        else
        {
            persistentVersion = 0;
            DeleteFile(Path.Combine(CSharpSingle<Localization>.Instance.PersistentDataPath, "version.txt"));
        }
    }

    /// <summary>
    /// Retries the server files.txt every second until it loads. It then queues each line of the
    /// form name|md5|size whose file is missing locally or has a different MD5. A stale local copy
    /// is deleted before it is queued.
    /// </summary>
    IEnumerator DownLoadPrepare()
    {
        List<string> serverFilesNames = new List<string>();
        string[] serverFilesLines;
        while (true)
        {
            WWW www = new WWW(string.Format("{0}/{1}/{2}?v={3}", AppConst.realUpdateUrl, CSharpSingle<Localization>.Instance.Language, "files.txt", DateTime.Now.ToString("yyyyMMddHHmmss")));
            yield return www;
            if (www.error != null)
            {
                DownloadError(www.url, www.error);
                yield return new WaitForSeconds(1);
            }
            else
            {
                serverFilesLines = www.text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                break;
            }
        }
        if (!Directory.Exists(CSharpSingle<Localization>.Instance.PersistentDataPath))
        {
            Directory.CreateDirectory(CSharpSingle<Localization>.Instance.PersistentDataPath);
        }
        downLoadFiles = new List<UpdateFile>();
        // The piece after the last line break is not processed.
        for (int i = 0; i < serverFilesLines.Length - 1; i++)
        {
            string[] fileInfo = serverFilesLines[i].Split('|');
            serverFilesNames.Add(fileInfo[0]);
            string localFile = string.Format("{0}/{1}", CSharpSingle<Localization>.Instance.PersistentDataPath, fileInfo[0]);
            // Entries that resolve outside the persistent folder are skipped.
            if (!IsUnderFolder(CSharpSingle<Localization>.Instance.PersistentDataPath, localFile))
            {
                Debugger.LogWarning("file entry outside target folder: " + fileInfo[0]);
                continue;
            }
            bool needUpdate = !File.Exists(localFile);
            if (!needUpdate)
            {
                string platformFileMd5 = fileInfo[1].Trim();
                string localFileMd5 = EncryptUtils.md5file(localFile);
                needUpdate = !platformFileMd5.Equals(localFileMd5);
                if (needUpdate)
                {
                    File.Delete(localFile);
                }
            }
            if (needUpdate)
            {
                // The size must be an integer; it is added to the total used for progress.
                int size = int.Parse(fileInfo[2]);
                downLoadSizeTotal += size;
                downLoadFiles.Add(new UpdateFile(fileInfo[0], size, localFile));
            }
            // Yields every 20 lines, so hashing many local files is spread over frames.
            if (i % 20 == 0) yield return null;
        }
    }

    /// <summary>
    /// Downloads the queued files in order. A failed request shows an error, waits 3 seconds and
    /// retries the same file. A failed write deletes the partial file and retries at once, so the
    /// loop ends only when every file is written.
    /// </summary>
    IEnumerator DownLoad()
    {
        if (downLoadFiles.Count > 0)
        {
            downLoadIndex = 0;
            while (downLoadIndex < downLoadFiles.Count)
            {
                downLoadWWW = new WWW(string.Format("{0}/{1}/{2}?v={3}", AppConst.realUpdateUrl, CSharpSingle<Localization>.Instance.Language, downLoadFiles[downLoadIndex].name, System.DateTime.Now.ToString("yyyyMMddHHmmss")));
                yield return downLoadWWW;
                if (downLoadWWW.error != null)
                {
                    DownloadError(downLoadWWW.url, downLoadWWW.error);
                    yield return new WaitForSeconds(3);
                }
                else
                {
                    try
                    {
                        if (!WriteFile(downLoadFiles[downLoadIndex].localFile, downLoadWWW.bytes)) throw new IOException("write failed: " + downLoadFiles[downLoadIndex].localFile);
                        downLoadSizeLoaded += downLoadFiles[downLoadIndex].size;
                        // The index advances only after a successful write, and the progress post
                        // follows it.
                        downLoadIndex++;
                        PostNotification("UPDATE_PROGRESS", downLoadSizeLoaded, downLoadSizeTotal);
                    }
                    catch
                    {
                        DeleteFile(downLoadFiles[downLoadIndex].localFile);
                    }
                }
            }
            downLoadIndex = 0;
            downLoadWWW = null;
        }
        // The server version is recorded only after the loop, so an interrupted run keeps the old
        // version and repeats the MD5 comparison next time.
        WriteFile(CSharpSingle<Localization>.Instance.PersistentDataPath + "/version.txt", serverVersionBytes);
        persistentVersion = serverVersion;
        Debugger.Log("更新完成");
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Replaces an existing file, or creates the parent folder when the file is new. It logs and
    /// returns false when creating or writing throws. Each path written successfully is passed to
    /// SkipBackup.Add.
    /// </summary>
    bool WriteFile(string path, byte[] buffer)
    {
        Debugger.Log("正在写入文件： " + path);
        FileStream fs;
        FileInfo _info = new FileInfo(path);
        if (_info.Exists)
        {
            _info.Delete();
        }
        else if (!Directory.Exists(_info.DirectoryName))
        {
            Directory.CreateDirectory(_info.DirectoryName);
        }
        try
        {
            fs = _info.Create();
            fs.Write(buffer, 0, buffer.Length);
            fs.Flush();
            fs.Close();
            fs.Dispose();
        }
        catch (Exception e)
        {
            Debugger.LogError(e);
            return false;
        }
        Debugger.Log("写入本地完成：" + path);
        SkipBackup.Add(path);
        return true;
    }

    /// <summary>
    /// Both paths are made absolute, and the folder gets exactly one trailing separator, so
    /// "/data/gameX" does not count as inside "/data/game". The ordinal prefix test is case
    /// sensitive, and an empty folder means the current directory.
    /// </summary>
    private static bool IsUnderFolder(string folder, string path)
    {
        string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.Ordinal);
    }

    /// <summary>
    /// A missing file is ignored, and a delete error is logged instead of thrown.
    /// </summary>
    void DeleteFile(string path)
    {
        try
        {
            if (File.Exists(path))
            {
                System.IO.File.Delete(path);
                Debugger.Log("删除文件完成：" + path);
            }
        }
        catch (Exception e)
        {
            Debugger.LogError(e);
        }
    }

    /// <summary>
    /// Queries the platform API with a fixed version of "1" and the application identifier.
    /// </summary>
    void GetLoginUrl()
    {
        var platform = AppConst.loginPlatformUrl;
        var ver = "1";
        var bundleid = Application.identifier;
        string url = string.Format("{0}/index.php?c=GameApi&a=getLoginUrl&version={1}&bundleid={2}", platform, ver, bundleid);
        StartCoroutine(DoLoginUrl(url));
    }
    /// <summary>
    /// On success it stores login_url and continues with the update notice. A request error or a
    /// reply without login_url skips the notice and sends command 2 with zero delay, which starts
    /// Lua at once.
    /// </summary>
    IEnumerator DoLoginUrl(string url)
    {
        WWW www = new WWW(url);
        yield return www;
        if (www.error == null)
        {
            Dictionary<string, object> dic = MiniJson.Deserialize(www.text) as Dictionary<string, object>;
            if (dic != null && dic.ContainsKey("login_url"))
            {
                AppConst.loginUrl = dic["login_url"] as string;
                UpNotice();
            }
            else
            {
                Debug.LogError("getLoginUrl 's res has no login_url");
                SendCommand("ControllerUpdate", 2, 0.0f);
            }
        }
        else
        {
            Debug.LogErrorFormat("www error,url={0} error={1}", www.url, www.error);
            SendCommand("ControllerUpdate", 2, 0.0f);
        }
    }

    /// <summary>
    /// Builds the form fields for the notice-list request posted to the login URL.
    /// </summary>
    void UpNotice()
    {

        var wForm = new WWWForm();
        wForm.AddField("c", "Main");
        wForm.AddField("a", "getUpNoticeList");
        wForm.AddField("channel", Application.identifier);
        wForm.AddField("version", "1");
        wForm.AddField("v", "json");
        StartCoroutine(DoUpNotice(AppConst.loginUrl, wForm));
    }

    /// <summary>
    /// Only the last element of upnoticelist is shown in PanelUpdateNotice. An error, a missing key
    /// or an empty list sends command 2 with zero delay instead.
    /// </summary>
    IEnumerator DoUpNotice(string url, WWWForm wForm)
    {
        WWW www = new WWW(url, wForm);
        yield return www;
        List<object> upnoticelist = null;

        if (www.error == null)
        {
            Dictionary<string, object> dic = MiniJson.Deserialize(www.text) as Dictionary<string, object>;
            if (dic != null && dic.ContainsKey("upnoticelist"))
            {
                upnoticelist = dic["upnoticelist"] as List<object>;
            }
            else
            {
                Debug.LogError("getUpNoticeList 's res has no upnoticelist");
            }
        }
        else
        {
            Debug.LogError(www.error);
        }

        if (upnoticelist != null && upnoticelist.Count > 0)
        {
            facade.viewCore.ShowView("PanelUpdateNotice", upnoticelist[upnoticelist.Count - 1]);
        }
        else
        {
            SendCommand("ControllerUpdate", 2, 0.0f);
        }
    }

    /// <summary>
    /// A delay of exactly 0 starts Lua immediately; any other value waits that many seconds first.
    /// </summary>
    void InitLua(float delay)
    {
        if (delay == 0.0f)
        {
            StartLua();
        }
        else
        {
            StartCoroutine(UpNoticeDoneDelay(delay));
        }
    }

    IEnumerator UpNoticeDoneDelay(float delay)
    {
        yield return new WaitForSeconds(delay);
        StartLua();
    }

    /// <summary>
    /// Starts Lua from the same folder that OnUpdateDone chose for resources, sends command -1 to
    /// the SDK controller, and removes this controller, which ends the update flow.
    /// </summary>
    void StartLua()
    {
        if (streamingEnable)
        {
            facade.InitLua(Util.streamingAssetsPath);
        }
        else
        {
            facade.InitLua(CSharpSingle<Localization>.Instance.PersistentDataPath);
        }
        SendCommand("ControllerSDK", -1, null);
        facade.RemoveController("ControllerUpdate");
    }
}
