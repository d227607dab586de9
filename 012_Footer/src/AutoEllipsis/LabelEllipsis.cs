namespace AutoEllipsis
{
    /// <summary>
    /// A Label whose AutoEllipsis takes an EllipsisFormat: any format other than None cuts text
    /// that does not fit with "..." at the end, as the Label itself draws it.
    /// </summary>
    public class LabelEllipsis : System.Windows.Forms.Label
    {
        private EllipsisFormat _format = EllipsisFormat.None;

        public new EllipsisFormat AutoEllipsis
        {
            get { return _format; }
            set
            {
                _format = value;
                base.AutoEllipsis = value != EllipsisFormat.None;
            }
        }
    }
}
