/*
 * A TreeView that turns off its horizontal scrollbar through its window style. Once the native
 * handle exists, it adds an extended style bit and applies the explorer theme.
 */
namespace VistaStyle
{
    using System;
    using System.Windows.Forms;

    public class TreeViewVista : TreeView
    {
        private const int TVS_NOHSCROLL = 0x8000;
        private const uint TVM_SETEXTENDEDSTYLE = 0x112C;
        private const uint TVM_GETEXTENDEDSTYLE = 0x112D;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= TVS_NOHSCROLL;
                return createParams;
            }
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            // The messages below need a real native handle, which exists only after the base call.
            base.OnHandleCreated(e);
            int tree_style = NativeMethods.SendMessage(Handle,
                TVM_GETEXTENDEDSTYLE,
            0, 0);
            // OR-ing into the value read back keeps the extended bits already set.
            tree_style |= 32;
            NativeMethods.SendMessage(Handle,
            TVM_SETEXTENDEDSTYLE,
            0,
            tree_style);
            NativeMethods.SetWindowTheme(Handle, "explorer", null);
        }
    }
}
