/*
 * Holds four text values of a macro, ID, Params, Caption and Name, each starting as an empty
 * string; the setters store whatever they are given, including null, without checks.
 */
namespace PluginHandler
{
    public class Macro
    {
        private string _id = "";
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        private string _params = "";
        public string Params
        {
            get
            {
                return _params;
            }
            set
            {
                _params = value;
            }
        }
        private string _caption = "";
        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }
        private string _name = "";
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
    }
}
