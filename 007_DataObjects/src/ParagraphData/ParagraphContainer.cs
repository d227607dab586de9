/*
 * Holds the identifiers of five layout bars, each defaulting to "Identifier", and stores them in a
 * serialized file. Read creates the file with defaults the first time it is called and loads from
 * it afterwards.
 */
using Utils = Imaging.SDK.Utils;
namespace ParagraphData
{
    public class ParagraphContainer
    {
        #region Properties
        private string _topbar = "Identifier";
        public string TopBar
        {
            get { return _topbar; }
            set { _topbar = value; }
        }
        private string _topicbar = "Identifier";
        public string TopicBar
        {
            get { return _topicbar; }
            set { _topicbar = value; }
        }
        private string _sidebar = "Identifier";
        public string SideBar
        {
            get { return _sidebar; }
            set { _sidebar = value; }
        }
        private string _contentbar = "Identifier";
        public string ContentBar
        {
            get { return _contentbar; }
            set { _contentbar = value; }
        }
        private string _bottombar = "Identifier";
        public string BottomBar
        {
            get { return _bottombar; }
            set { _bottombar = value; }
        }
        #endregion

        /// <summary>
        /// All five fields are immutable strings, so the MemberwiseClone result shares nothing that
        /// can change with the source.
        /// </summary>
        public ParagraphContainer Clone()
        {
            ParagraphContainer data = new ParagraphContainer();
            data = (ParagraphContainer)MemberwiseClone();
            return data;
        }
        /// <summary>
        /// Serializes the object passed in, not this one, so the caller decides what is written to
        /// the file.
        /// </summary>
        public void Write(object ret, string file)
        {
            Utils.SavePhpSerialized(ret, file);

        }
        public ParagraphContainer Read(string file)
        {
            ParagraphContainer data = new ParagraphContainer();

            // When the file is missing, the defaults are written to it and returned. The next Read
            // then loads the file instead of recreating it.
            if (System.IO.File.Exists(file) == false)
            {
                Utils.SavePhpSerialized(data, file);
                return data;
            }

            System.Collections.Hashtable ht = Utils.ReadFile(file);

            data = (ParagraphContainer)Utils.HashtableToObject(ht, data);

            return data;
        }


    }
}
