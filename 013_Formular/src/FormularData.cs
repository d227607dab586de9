/*
 * Holds the settings of one form as mutable properties, each backed by a field whose initializer
 * gives its default, so a new instance already carries usable values. Every field is a string,
 * bool or int, which lets Clone return a copy that can be changed independently.
 */
namespace Formular
{
    public class FormularData
    {
        /// <summary>
        /// Field initializers run before this empty body, so every property starts at the default
        /// beside its field.
        /// </summary>
        public FormularData()
        {
        }

        private string _errorlang = "de";
        public string ErrorLang
        {
            get { return _errorlang; }
            set { _errorlang = value; }
        }

        /// <summary>
        /// UserLang has the same default as ErrorLang but its own field, so setting one leaves the
        /// other unchanged.
        /// </summary>
        private string _userlang = "de";
        public string UserLang
        {
            get { return _userlang; }
            set { _userlang = value; }
        }

        /// <summary>
        /// Text settings default to empty strings, not null, so reading them before assignment
        /// never yields null unless null is set explicitly.
        /// </summary>
        private string _texts = "";
        public string Texts
        {
            get { return _texts; }
            set { _texts = value; }
        }

        private string _thanksmode = "simple";
        public string ThanksMode
        {
            get { return _thanksmode; }
            set { _thanksmode = value; }
        }

        private string _thanksparas = "";
        public string ThanksParas
        {
            get { return _thanksparas; }
            set { _thanksparas = value; }
        }

        private string _xmlfile = "";
        public string XmlFile
        {
            get { return _xmlfile; }
            set { _xmlfile = value; }
        }

        private string _userscript = "";
        public string UserScript
        {
            get { return _userscript; }
            set { _userscript = value; }
        }

        private bool _captchaproject = false;
        public bool CaptchaProject
        {
            get { return _captchaproject; }
            set { _captchaproject = value; }
        }

        private int _captchadigits = 0;
        public int CaptchaDigits
        {
            get { return _captchadigits; }
            set { _captchadigits = value; }
        }

        private string _intlanguage = "de.ini";
        public string IntLanguage
        {
            get { return _intlanguage; }
            set { _intlanguage = value; }
        }

        private int _captchamode = 2;
        public int CaptchaMode
        {
            get { return _captchamode; }
            set { _captchamode = value; }
        }

        private string _captchaback = "#000000";
        public string CaptchaBack
        {
            get { return _captchaback; }
            set { _captchaback = value; }
        }

        private string _captchafore = "#ffffff";
        public string CaptchaFore
        {
            get { return _captchafore; }
            set { _captchafore = value; }
        }

        private bool _captchatrans = true;
        public bool CaptchaTrans
        {
            get { return _captchatrans; }
            set { _captchatrans = value; }
        }

        /// <summary>
        /// MemberwiseClone copies each field; strings are immutable and the rest are value types,
        /// so assignments on the copy never reach the original, e.g. setting CaptchaDigits to 5 on
        /// a clone leaves the source at 0.
        /// </summary>
        public FormularData Clone()
        {
            return (FormularData)MemberwiseClone();
        }
    }
}
