/*
 * Loads key=value language messages into a hashtable, either from a file or from a string, and
 * returns them by key, turning {{br}} into a newline and {{eq}} into an equals sign. Each Init
 * overload resets the table and the fallback prefix. A missing key returns the prefix plus the
 * key. The prefix is "I?" before any load, "F?" after a missing file, and empty after a successful
 * load. Setting LangFile, or using the path constructor, runs the file load at once.
 */
using System;
using System.Collections;
using System.IO;

namespace LangCtrl
{
    /// <summary>
    /// 語言控制項
    /// </summary>
    public class LangCtrl:IDisposable
    {
         /// <summary>
        /// 用來存放語言訊息的表格
        /// </summary>
        private Hashtable myHT = new Hashtable();

        /// <summary>
        /// 找不到語言項目時要輸出的字元
        /// </summary>
        private string Prefix = "I?";

         /// <summary>
        /// 判斷是否有清除過實體
        /// </summary>
        private bool m_blnIsDisposed = false;

        /// <summary>
        /// Empty until a path is given; File.Exists is false for an empty path, so Init() without
        /// one only sets the "F?" prefix.
        /// </summary>
        private string _langfile=string.Empty;

        /// <summary>
        /// 不做任何作為
        /// </summary>
        public LangCtrl()
        {
           
        }

        /// <summary>
        /// 直接初始化語言檔
        /// </summary>
        /// <param name="LangFile"></param>
        public LangCtrl(String LangFile)
        {
            _langfile = LangFile;
            // The Init result is dropped here; a missing file shows only through the "F?" prefix
            // on lookups.
            Init();
        }

        /// <summary>
        /// 解構子
        /// </summary>
        ~LangCtrl()
        {
            Dispose(false);
        }

        /// <summary>
        /// 實作IDisposable中的Dispose 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose實作
        /// </summary>
        /// <param name="blnDisposing"></param>
        protected virtual void Dispose(bool blnDisposing)
        {
            if (!m_blnIsDisposed)
            {
                if (blnDisposing)
                {
                    // Only an explicit Dispose clears the table; the finalizer path just marks the
                    // object disposed.
                    myHT.Clear();
                }
            }
            m_blnIsDisposed = true;
        }

        /// <summary>
        /// 語言檔路徑
        /// </summary>
        public string LangFile
        {
            get { return _langfile; }
            // On a missing file Init returns before clearing, so the previous entries stay while
            // the prefix becomes "F?".
            set { _langfile = value; Init(); }
        }

        /// <summary>
        /// 初始化某個字串
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool Init(String text)
        {
            Prefix = "";
            myHT.Clear();
            String strLine = null;
            // Splitting on '\n' leaves a trailing '\r' on CRLF text, which the Trim calls below
            // remove.
            String[] lines = text.Split('\n');
            //讀取語言檔案到表格
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim() == "") { continue; }
                // Tested on the untrimmed line, so ';' marks a comment only in the first column.
                if (lines[i].StartsWith(";")) { continue; }
                if (lines[i].Contains("="))
                {
                    strLine = lines[i].Trim();
                    // Every '=' splits, so "a=b=c" stores only "b"; values must write a literal
                    // equals as {{eq}}. For a repeated key, the first occurrence wins.
                    String[] temp = strLine.Split('=');
                    //檢查是不是有相同名字
                    if (!myHT.ContainsKey(temp[0].Trim())) myHT.Add(temp[0].Trim(), temp[1].Trim());
                }
            }

            return true;
        }

        /// <summary>
        /// 初始化語言檔
        /// </summary>
        /// <returns>語言檔不存在時回傳false，否則回傳true</returns>
        public bool Init()
        {
            //檢查語言檔是否存在
            if (!File.Exists(_langfile))
            {
                Prefix = "F?";
                return false;
            }
            Prefix = "";
            myHT.Clear();
            String strLine = null;
            FileStream fsLangFile = new FileStream(_langfile, FileMode.Open, FileAccess.Read);
            StreamReader LangFile = new StreamReader(fsLangFile);
            //讀取語言檔案到表格
            while (LangFile.EndOfStream != true)
            {
                strLine = LangFile.ReadLine();
                // Unlike Init(string), this loop does not skip ';' lines, so a comment that
                // contains '=' is stored as an entry.
                if (strLine.Contains("="))
                {
                    // Key and value are trimmed, so "Ok = Yes" stores key "Ok" with value "Yes".
                    String[] temp = strLine.Split('=');

                    //檢查是不是有相同名字
                    if (!myHT.ContainsKey(temp[0].Trim())) myHT.Add(temp[0].Trim(), temp[1].Trim());
                }
            }
            // Closing the reader also closes the FileStream it wraps.
            LangFile.Close();
            LangFile.Dispose();
            return true;
        }
        /// <summary>
        /// 返回整本語言訊息的HashTable
        /// </summary>
        /// <returns></returns>
        public Hashtable GetAll()
        { return myHT; }

        public string GetMessage(string key)
        {
            //檢查是否有這個關鍵字
            if (myHT.ContainsKey(key))
            {
                //進行置換
                //透過表格返回語言訊息             
                string v = (string)myHT[key];
                // For example, "Hi{{br}}there" is returned as two lines.
                v = v.Replace("{{br}}", Environment.NewLine);
                v=v.Replace("{{eq}}", "=");
                return v;
            }
            else return Prefix + key;
        }

        /// <summary>
        /// 取得某個關鍵字的訊息
        /// </summary>
        /// <param name="key">要找的關鍵字</param>
        /// <returns>沒有的話返回前綴(I?、F?或空白)加關鍵字</returns>
        public string GetMessages(string key)
        {

            // Same result as GetMessage.
            return GetMessage(key);
        }

    }
}
