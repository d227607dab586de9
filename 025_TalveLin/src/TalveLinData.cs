/*
 * Declares a serializable data class that holds no members.
 */
namespace TalveLin
{
    using System;
    using System.Drawing.Design;

    [Serializable]
    public class TalveLinData
    {
    }
}
