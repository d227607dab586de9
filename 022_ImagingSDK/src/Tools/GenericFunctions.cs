namespace Imaging.SDK.Tools
{
    public static class GenericFunctions
    {
        /// <summary>
        /// Returns Value limited to Min..Max.
        /// </summary>
        public static int CorrectRange(int Value, int Min, int Max)
        {
            if (Value < Min) return Min;
            if (Value > Max) return Max;
            return Value;
        }
    }
}
