/*
 * Finds, masks and lists sensitive words in text using a character trie built from a text asset
 * whose lines hold words separated by the ideographic comma. CreateTree fills the shared static
 * rootNode through InsertNode and sets created, and each public search builds the trie on first
 * use. FilterBadWord, ExistBadWord and FindBadWord share one scan: they walk the trie from each
 * start position with FindNode and restart one character after that start on a dead end or a
 * completed word. Unless told otherwise, they first strip the characters in skipChar from the
 * text.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

namespace LuaFramework
{
	/// <summary>
	/// 屏蔽字 敏感词汇查找
	/// </summary>
	public static class BadWordUtils
	{
		//根节点
		private static Node rootNode = new Node ('R');
		/// <summary>
		/// Characters removed before matching, so a word broken up by them still matches;
		/// ExistBadWord also treats any one of them as a bad word in itself.
		/// </summary>
		private static string skipChar = " .~!@#$^&*()_+-|{}”<>?*！￥……（）—、【】；‘’“”，。？";
		private class Node
		{
			public char c = '\0';
			public bool end = false;
			/// <summary>
			/// Children are kept in a list and searched linearly by FindNode.
			/// </summary>
			public List<Node> nodes = new List<Node> ();
			
			public Node(char c) {
				this.c = c;
				end = false;
			}
			
			public Node(char c, bool end) {
				this.c = c;
				this.end = end;
			}
		}
		
		//是否已创建
		private static bool created = false;

		/// <summary>
		/// 过滤跳转的符号
		/// </summary>
		/// <param name="content"></param>
		/// <returns></returns>
		private static string FilterSkipChar(string content){
			for (int i = 0; i < skipChar.Length; i++) {
				char c = skipChar[i];
                // Removes every occurrence of each listed character.
                content = content.Replace(c.ToString(), string.Empty);
			}
			return content;
		}

		/// <summary>
		/// 查找调转的符号
		/// </summary>
		/// <param name="content"></param>
		/// <returns></returns>
		private static string FindSkipChar(string content){
			string result = string.Empty;
			// Because the text is trimmed first, leading or trailing whitespace is not reported;
			// other skip characters are collected in order, repeats included.
			content = content.Trim ();
			foreach (char c in content) {
				if( skipChar.IndexOf(c) >= 0 && c.ToString() != string.Empty ){
					result = result + c.ToString();
				}
			}
			return result;
		}

        /// <summary>
        /// 测试使用
        /// </summary>
        public static void Test()
        {
            // Times 100 runs of FilterBadWord and logs the elapsed seconds.
            float f1 = Time.realtimeSinceStartup; //开始上次加载用时时间

			//加载次数
            int loadCount = 100;
            for (int i = 0; i < loadCount; i++)
            {
                BadWordUtils.FilterBadWord("ABCD阿扁萬歲XX");
            }
            Debug.Log(string.Format("FilterHelper脏字查找时间：{0}",(Time.realtimeSinceStartup - f1)));
        }

		/// <summary>
		/// 替换非法词汇
		/// </summary>
		/// <param name="content">待处理的文本</param>
		/// <returns></returns>
		public static string FilterBadWord (string content,bool filterSkipChar = true) {
			if( filterSkipChar ){
				content = FilterSkipChar(content);
			}
			if (!created) {
				CreateTree ();
			}

			char[] chars = content.ToCharArray ();
			Node node = rootNode;
			
			int i = 0;
			List<int> temp = new List<int> ();
			List<int> filterPositions = new List<int> ();
			// temp holds the indices of the current partial match; filterPositions collects the
			// indices of completed matches.
			for (; i < chars.Length; i++) {
				node = FindNode (node, chars[i]);
				if (node == null) {
					node = rootNode;
					// Backs up to the start of the failed partial match, and the loop increment
					// then resumes one character after it, so a word starting inside the failed
					// attempt is still found.
					i -= temp.Count;
					temp.Clear();
				} else if (node.end == true) {
					temp.Add(i);
					foreach(int n in temp){
						filterPositions.Add(n);
					}
					// After a word ends, the scan restarts one past its first character, so
					// overlapping words are masked too; matching stops at the first word end
					// reached along a trie path.
					i = i - temp.Count + 1;
					temp.Clear();
					node = rootNode;
				}else{
					temp.Add(i);
					// A partial match cut off by the end of the text is abandoned the same way,
					// and scanning resumes from its next start.
					if (i == chars.Length - 1) {
						i = i - temp.Count + 1;
						temp.Clear();
						node = rootNode;
					}
				}
			}
			
			if (filterPositions.Count > 0) {
				StringBuilder sb = new StringBuilder();
				// i equals the text length when the loop exits, so every character is copied, with
				// each matched position replaced by one asterisk; skip characters are already gone
				// from content.
				for (int j = 0; j < i; j++) {
					if (filterPositions.Contains (j)) {
						sb.Append ("*");
					} else {
						sb.Append (content[j]);
					}
				}
				
				filterPositions.Clear ();
				return sb.ToString();
			}

			// With no match the text is returned unchanged, apart from any skip characters that
			// were removed.
			return content;
		}

		/// <summary>
		/// 替换非法词汇
		/// </summary>
		/// <returns><c>true</c> if this instance filter bad word the specified content; otherwise, <c>false</c>.</returns>
		/// <param name="content">待处理的文本.</param>
		public static bool ExistBadWord(string content,bool filterSkipChar = true){
			if( filterSkipChar ){
				string skipc = FindSkipChar(content);
				if( skipc != string.Empty ){
					//调转的符号不允许存在
					return true;
				}
				content = FilterSkipChar(content);
			}
			if (!created) {
				CreateTree ();
			}
			
			char[] chars = content.ToCharArray ();
			Node node = rootNode;
			
			int i = 0;
			List<int> temp = new List<int> ();
			// Same scan as FilterBadWord, except it returns true at the first completed word.
			for (; i < chars.Length; i++) {
				node = FindNode (node, chars[i]);
				if (node == null) {
					node = rootNode;
					i -= temp.Count;
					temp.Clear();
				} else if (node.end == true) {
					// 检查到有非法字符串
					return true;
				}else{
					temp.Add(i);
					if (i == chars.Length - 1) {
						i = i - temp.Count + 1;
						temp.Clear();
						node = rootNode;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 查找敏感词汇
		/// </summary>
		/// <returns><c>true</c>, if bad word was found, <c>false</c> otherwise.</returns>
		/// <param name="content">Content.</param>
		public static string FindBadWord (string content,bool filterSkipChar = true) {
			string findSkipChar = string.Empty;
			if( filterSkipChar ){
				findSkipChar = FindSkipChar(content);
				content = FilterSkipChar(content);
			}
			if (!created) {
				CreateTree ();
			}
			
			char[] chars = content.ToCharArray ();
			Node node = rootNode;
			
			int i = 0;
			List<int> temp = new List<int> ();
			List<int> filterPositions = new List<int> ();
			for (; i < chars.Length; i++) {
				node = FindNode (node, chars[i]);
				if (node == null) {
					node = rootNode;
					i -= temp.Count;
					temp.Clear();
				} else if (node.end == true) {
					temp.Add(i);
					foreach(int n in temp){
						filterPositions.Add(n);
					}
					i = i - temp.Count + 1;
					temp.Clear();
					node = rootNode;
				}else{
					temp.Add(i);
					if (i == chars.Length - 1) {
						i = i - temp.Count + 1;
						temp.Clear();
						node = rootNode;
					}
				}
			}
			
			if (filterPositions.Count > 0) {
				StringBuilder sb = new StringBuilder();
				for (int j = 0; j < i; j++) {
					if (filterPositions.Contains (j)) {
						// Matched characters are joined in text order with no separator between
						// words, and any skip characters found are appended after them.
						sb.Append (content[j]);
					}
				}
				
				filterPositions.Clear ();
				if( findSkipChar == string.Empty ){
					return sb.ToString();
				}
				return sb.ToString() + findSkipChar;
			}

			if( findSkipChar != string.Empty ){
				return findSkipChar;
			}
			// null means neither a word nor a skip character was found.
			return null;
		}

		/// <summary>
		/// 创建敏感词汇树
		/// </summary>
		public static void CreateTree(TextAsset textAsset = null){
			if (textAsset == null) {
				// With no asset given, the word list is loaded through the ResourceManager under
				// the name badwords.
				textAsset = Facade.Instance.GetManager<ResourceManager>("ResourceManager").LoadAsset<TextAsset>("badwords", "badwords", false, false, false);
			}
			List<string> list = new List<string> ();

			string content = textAsset.text;
			//内容按行分割
			string[] lines = content.Split(new char[] { '\r', '\n' });
			// Lines are split on both '\r' and '\n', so CRLF text leaves only empty entries,
			// which are skipped.
			char split = (char)(0x3001); //使用顿号分隔
			for (int i = 0; i < lines.Length; i++) {
				// 按中文分隔,敏感词汇
				string[] items = lines[i].Split(split);
				foreach(string item in items){
                    //如果为空
					if (item.Equals (string.Empty)) {
						continue;
					}
                    //添加进队列中
					list.Add (item);
				}
			}

			for (int i = 0; i < list.Count; i++) {
				char[] chars = list[i].ToCharArray();
				if( chars.Length > 0 ){
					InsertNode (rootNode, chars, 0);
				}
			}
			// A further call adds words to the same trie instead of rebuilding it; repeated words
			// reuse the existing nodes.
			created = true;
		}

		static void InsertNode (Node node, char[] cs, int index) {
			Node child = FindNode (node, cs [index]);
			//创建
			if (child == null) {
				child = new Node (cs [index]);
				node.nodes.Add (child);
			} 
			//如果遍历完，设置尾点设置为[字符串长度 - 1]
			if (index == cs.Length - 1) {
				// Marks a word end even when longer words continue below this node.
				child.end = true;
			} 
			index++;
			//如果还没检测完，继续遍历
			if (index < cs.Length) {
				InsertNode (child, cs, index);
			}
		}

		static Node FindNode(Node node, char c){
			if (node == null) {
				return null;
			}
			
			List<Node> nodes = node.nodes;
			foreach (var child in nodes) {
				if (child.c == c) {
					return child;
				}
			}
			
			return null;
		}
		
	}

}
