using System;





	namespace Vector.DiffModel220
{
	#region DiffModel DiffOptions

	/// <summary>
	/// Flags can be combined, e.g. IgnoreOrder | UseOid gives 6.
	/// </summary>
	[FlagsAttribute] 
		public enum DiffOptions
	{
		// Summary:
		//     Default options.
		Default = 1,
		//
		// Summary:
		//     Child element order is not important.
		IgnoreOrder = 2,
		//
		// Summary:
		//     The element OID is used to match elements instead of the element name.
		UseOid = 4,
		//
		// Summary:
		//     Include identical elements in the out ODX.
		IncludeIdentical = 8,
		/// <summary>
		/// Reports elements that only changed position as moved rather than as deleted and added.
		/// </summary>
		TraceMoves = 16,
		//
		// Summary:
		//     Ignore comments.
		IgnoreComments = 32,
		//
		// Summary:
		//     Ignore XML process instructions, e.g. '?xml-stylesheet type="text/xsl"
		//      href="./main.xsl" ?'.
		IgnoreProcessInstructions = 64,
		//
		// Summary:
		//     Ignore SDG elements.
		IgnoreSDGs = 128,
		//
		// Summary:
		//     Ignore long name.
		IgnoreLongName = 256,
		//
		// Summary:
		//     Ignore description.
		IgnoreDesc = 512,
		//
		// Summary:
		//     Ignore audience.
		IgnoreAudience = 1024,
		//
		// Summary:
		//     Ignore admin data.
		IgnoreAdminData = 2048,

		/// <summary>
		/// The ignore flags from here on each use their own bit, so any of them can be combined
		/// with the others.
		/// </summary>
		IgnoreId = 4096,
		IgnoreOid = 8192,
		IgnoreIdRef = 16384,
		IgnoreDocRef = 32768,
		IgnoreDocType = 65536
		

	}

	#endregion
}
