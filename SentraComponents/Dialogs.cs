using System.Windows.Forms;
using SentraComponents.Classes.ClassLib;

namespace SentraComponents
{
    /// <summary>A notice: Message under the caption Header, closed with the button OK (its text).</summary>
    public class InfoForm : Form
    {
        readonly Label _message = new Label();
        readonly Button _ok = new Button();

        public InfoForm()
        {
            _ok.DialogResult = DialogResult.OK;
            DialogLayout.Build(this, _message, _ok);
            CancelButton = _ok;
        }

        public string Header { get { return Text; } set { Text = value; } }
        public string Message { get { return _message.Text; } set { _message.Text = value; } }
        public string OK { get { return _ok.Text; } set { _ok.Text = value; } }
    }

    /// <summary>A question: Message under the caption Header, answered with the buttons Yes and No (their texts).</summary>
    public class Confirm : Form
    {
        readonly Label _message = new Label();
        readonly Button _yes = new Button();
        readonly Button _no = new Button();

        public Confirm()
        {
            _yes.DialogResult = DialogResult.Yes;
            _no.DialogResult = DialogResult.No;
            DialogLayout.Build(this, _message, _yes, _no);
            CancelButton = _no;
        }

        public string Header { get { return Text; } set { Text = value; } }
        public string Message { get { return _message.Text; } set { _message.Text = value; } }
        public string Yes { get { return _yes.Text; } set { _yes.Text = value; } }
        public string No { get { return _no.Text; } set { _no.Text = value; } }

        /// <summary>"yes" after the Yes button; "no" after No or when the window is closed otherwise.</summary>
        public string Ret { get { return DialogResult == DialogResult.Yes ? "yes" : "no"; } }
    }
}
