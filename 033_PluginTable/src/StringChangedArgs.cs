/*
 * Event arguments that carry one string Value, which starts as an empty string rather than null.
 */
using System;

namespace Plugin.Table
{
    public class StringChangedArgs : EventArgs
    {
        private string _value = "";
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
