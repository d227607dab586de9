// Stand-in for the outside licence code SecureApp (its licence check). This build holds no licence
// code, so the check always refuses: Algorithm returns false and says so on standard error. No key,
// registry entry, file, setting or date makes it pass.
using System;

namespace SecureApp
{
    public class Secure
    {
        /// <summary>The language file of the licence dialogs.</summary>
        public string LangFile { get; set; } = "";
        /// <summary>The folder the licence check looks in.</summary>
        public string CheckPath { get; set; } = "";
        /// <summary>Where a licence can be bought.</summary>
        public string ShopUrl { get; set; } = "";
        /// <summary>"trial" for a trial licence; empty while no licence was accepted.</summary>
        public string Result { get; private set; } = "";

        /// <summary>Checks the licence stored under the registry key against the ID table; refuses always.</summary>
        public bool Algorithm(string[,] ids, string key)
        {
            Console.Error.WriteLine("Licence check refused: this build holds no licence code (stand-in SecureApp.Secure).");
            return false;
        }
    }
}
