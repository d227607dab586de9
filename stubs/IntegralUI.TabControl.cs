// Stand-in for the LidorSystems IntegralUI TabControl (commercial control, not to be had here), with only
// what 013 Formular and 030 SeoTools call: the WinForms TabControl (SelectedTab, TabPages, Resize) and the
// static License call, which takes the key and does nothing (no key is checked or made).
namespace LidorSystems.IntegralUI.Containers
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public static void License(string key)
        {
        }
    }
}
