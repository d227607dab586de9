/*
 * Keeps the user's background choice as an index and a color, and converts it to and from an
 * "index|color" string such as "2|#777777".
 */
using System;
using Utilities ;
using VisualTemplateDesigner;

namespace DataObjects
{
    public static class UserBackground
    {
        public static int Index = 0;
        public static  string UserColor = "#777777";

        public static string ObjectString()
        {
            string r;
            r = Index.ToString() + "|" + UserColor;
            return r;

        }
        public static void StringObject(string s)
        {
            string[] a = s.Split('|');
            // The color is set before the index is parsed. A non-numeric index therefore throws
            // after UserColor has already changed, and a string with no '|' throws
            // IndexOutOfRangeException.
            UserColor = a[1];
            Index = Convert.ToInt16(a[0]);
        }

    }
}
