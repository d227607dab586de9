/*
 * Lists 27 transition names in a fixed order as a public array field, so callers can read or
 * replace entries; each name's position is its zero-based number.
 */
using System.Windows.Forms;

namespace ImageRotator
{
    public class Transistions
    {
        public string[] trans = {"fade", "fadeLeft", "fadeRight", "foldLeft", "foldRight",
    "sliceDownRight", "sliceDownLeft", "sliceUpRight", "sliceUpLeft", "sliceUpDownRight",
    "sliceUpDownLeft", "slideInRight", "slideInLeft", "slideInDown", "slideInUp",
    "slideInDownRight", "slideInDownLeft", "slideInUpRight", "slideInUpLeft",
    "boxRandom", "boxRainLeft", "boxRainRight", "boxRainGrowLeft", "boxRainGrowRight",
    "zoomIn", "zoomOut", "wiperight"};
    }
}
