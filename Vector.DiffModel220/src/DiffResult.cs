	namespace Vector.DiffModel220
{


	#region DiffModel DiffResult

	public enum DiffResult
	{
		/// <summary>
		/// Starting value before a comparison has set a result.
		/// </summary>
		Unknown,
		//
		// Summary:
		//     Elements are changed.
		Changed,
		//
		// Summary:
		//     Elements are identical.
		Identical,
		//
		// Summary:
		//     Elements have been added.
		Added,
		//
		// Summary:
		//     Elements have been deleted.
		Deleted,
		/// <summary>
		/// Same element found at a different position.
		/// </summary>
		Moved,
		Null,
		Error
	}

	#endregion
}
