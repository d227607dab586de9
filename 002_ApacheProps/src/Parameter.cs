namespace ApacheProps
{
    /// <summary>
    /// The preview settings (local server and browsers) that PropertyIO writes to and reads from
    /// the settings file.
    /// </summary>
    public static class Parameter
    {
        public static string ServerPort = "";
        public static string IEAct = "";
        public static string IEName = "";
        public static string ServerActive = "";
        /// <summary>0: the built-in server, otherwise the user's server at ServerURL/ServerPath.</summary>
        public static short ServerStandard = 0;
        public static string ServerURL = "";
        public static string ServerPath = "";
        public static short BrowserStandard = 0;
        public static short BrowserDefault = 0;
        /// <summary>The chosen browser's path, or "intern".</summary>
        public static string BrowserHash = "";
        public static string PropFile = "";
        public static string Brower1Act = "";
        public static string Brower1Name = "";
        public static string Brower1Url = "";
        public static string Brower2Act = "";
        public static string Brower2Name = "";
        public static string Brower2Url = "";
        public static string Brower3Act = "";
        public static string Brower3Name = "";
        public static string Brower3Url = "";
        public static string Brower4Act = "";
        public static string Brower4Name = "";
        public static string Brower4Url = "";
    }
}
