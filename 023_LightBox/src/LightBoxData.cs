using System.ComponentModel;

namespace LightBox
{
    /// <summary>The gallery's data: its Itemdata list as one serialized string.</summary>
    public class LightBoxData
    {
        [Browsable(false)]
        public string ItemData { get; set; } = "";
    }
}
