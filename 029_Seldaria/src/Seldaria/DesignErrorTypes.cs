/*
 * Declares a fixed set of named design error kinds, ending with Unknown.
 */
using Structures;


namespace Seldaria
{
	public enum DesignErrorTypes
	{
		/// <summary>
		/// As the first member this is 0, so default(DesignErrorTypes) is this value rather than
		/// Unknown.
		/// </summary>
		IllegalTemplateName,
		IllegalDesignName,
		HashCodeManipulation,
		ZeroDesigns,
		InvalidVersion,
		InvalidSubFolder,
		Unknown
	}

}
