/*
 * Wraps one style string, StyleData, which starts empty and is stored as given.
 */
namespace Plugin.Table
{
    public class styleFormat
    {
        private string _styledata = "";
        public string StyleData { get { return _styledata; } set { _styledata = value; } }
    }
}
