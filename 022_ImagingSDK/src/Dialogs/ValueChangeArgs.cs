/*
 * Event arguments that carry one string, fixed at construction and read back through the Parameter
 * method.
 */
namespace Imaging.SDK.Dialogs
{
    public class ValueChangeArgs : System.EventArgs
    {
        private string parameter;
        public ValueChangeArgs(string val)
        {
            parameter = val;
        }

        public string Parameter()
        {
            return parameter;
        }
    }
}
