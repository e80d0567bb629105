/*
 * Shows localized text by numeric id on a UI Text. Language3 uses the Localization table when it
 * holds the id, and otherwise fetches the text from a per-language URL. Fetched text goes to
 * Language3Util, which adds it to the table and queues it in the --[[id=text]]-- format. A
 * 20-second timer then appends the queue to Language3.txt, which ControllerUpdate reads back
 * through GetAllText.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Timers;
using System.Collections.Generic;
using System.IO;
using LuaFramework;

namespace LuaFramework
{
    public class Language3 : MonoBehaviour
    {
        /// <summary>
        /// Looked up on the first SetId call; when it is missing, an error is logged and nothing is
        /// set.
        /// </summary>
        private Text t;
        public Delegates.NotifierInt onSetText;
        /// <summary>
        /// Id last requested, with -1 meaning none. It is reset after fetched text is applied, so
        /// OnEnable re-applies only ids that were not shown through a fetch.
        /// </summary>
        private int lastId = -1;

        /// <summary>
        /// A fetch can only start while the object is active, so becoming active again retries the
        /// pending id.
        /// </summary>
        protected void OnEnable()
        {
            if (lastId != -1)
            {
                StartSet(lastId);
            }
        }

        public void SetId(int id)
        {
            if (t == null)
                t = GetComponent<Text>();
            if (t == null)
            {
                Debug.LogError("Language3只能挂载到Text灙上");
                return;
            }
            lastId = id;
            StartSet(id);
        }

        private void StartSet(int id)
        {
            if (CSharpSingle<Localization>.Instance.ContainsKey(id))
            {
                SetText(id, CSharpSingle<Localization>.Instance.Get(id));
            }
            else
            {
                UrlGetLang(id);
            }

        }

        /// <summary>
        /// url获取配置文件
        /// </summary>
        private void UrlGetLang(int id)
        {
            // Coroutines need an active object, so nothing is fetched while it is inactive.
            if (gameObject.activeInHierarchy)
            {
                string url = AppConst.language3TextUrl + "/Public/lang/" + CSharpSingle<Localization>.Instance.Language + "/" + id + ".txt";
                StartCoroutine(LoadUrl(url, id));
            }
        }

        IEnumerator LoadUrl(string url, int id)
        {
            int nowid = id;
            WWW www = new WWW(url);
            yield return www;
            if (www.error == null)
            {
                // A reply for an id that a later SetId has replaced is not displayed, but it is
                // still stored.
                if (nowid == lastId)
                {
                    SetText(lastId, www.text);
                    lastId = -1;
                }
                // Saved only when the table does not already hold the id.
                if (!CSharpSingle<Localization>.Instance.ContainsKey(nowid))
                {
                    Language3Util.GetInstance.SaveText(nowid, www.text);
                }
            }
            else
            {
                // 网络请求不到，返回错误提示
                t.text = string.Format("Error:{0}/{1}", CSharpSingle<Localization>.Instance.Language, id);
            }
        }

        private void SetText(int id, string str)
        {
            t.text = str;
            if (onSetText != null)
            {
                onSetText(id);
            }
        }
    }

}

/// <summary>
/// 管理Language3.txt
/// </summary>
public class Language3Util
{
    private static Language3Util instance;
    private System.Timers.Timer timer;
    private List<string> list = new List<string>();

    public static Language3Util GetInstance { get { if (instance == null) { instance = new Language3Util(); } return instance; } }

    private string Language3Path { get { return CSharpSingle<Localization>.Instance.PersistentDataPath + "/Language3.txt"; } }

    /// <summary>
    /// 获取所有语言文本
    /// </summary>
    /// <returns></returns>
    public string GetAllText()
    {
        // Returns the whole file read as UTF-8. When the file does not exist yet, it creates the
        // folder and an empty file and returns an empty string.
        string path = Language3Path;
        if (File.Exists(path))
        {
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
            string str = sr.ReadToEnd();
            fs.Close();
            fs.Dispose();
            sr.Dispose();
            return str;
        }
        else
        {
            if (!Directory.Exists(CSharpSingle<Localization>.Instance.PersistentDataPath))
            {
                Directory.CreateDirectory(CSharpSingle<Localization>.Instance.PersistentDataPath);
            }
            File.Create(path).Close();
            return string.Empty;
        }
    }

    /// <summary>
    /// 保存语言文本
    /// </summary>
    /// <param name="id">索引</param>
    /// <param name="conten">文本</param>
    public void SaveText(int id, string conten)
    {
        CSharpSingle<Localization>.Instance.Add(id, conten);
        // The leading \r and the markers match the split that ControllerUpdate uses when it reads
        // Language3 back.
        string c = "\r--[[" + id + "=" + conten + "]]--";
        list.Add(c);
        // Only one timer exists at a time. The first save starts a one-shot 20-second timer, and
        // later saves only add to the list until it fires.
        if (timer == null)
        {
            timer = new System.Timers.Timer(20000);
            timer.Elapsed += new ElapsedEventHandler(IoSave);
            timer.AutoReset = false;
            timer.Enabled = true;
            timer.Start();
        }
    }

    /// <summary>
    /// Runs from the timer's Elapsed event. It appends every queued line to Language3.txt, then
    /// disposes the timer and empties the list, so the next save starts a new timer.
    /// </summary>
    private void IoSave(object source, ElapsedEventArgs e)
    {
        StreamWriter writetext = new StreamWriter(Language3Path, true, System.Text.Encoding.UTF8);
        for (int i = 0; i < list.Count; i++)
        {
            writetext.WriteLine(list[i]);
        }
        timer.Close();
        timer = null;
        list.Clear();
        writetext.Close();
    }
}
