using Vector.ODXToolset.ODX220Model;

//
// Summary:
//     Interface class used by diff objects.

namespace Vector.DiffModel220
{
	/// <summary>
	/// Shared by all diff objects, so they can be cleaned up and visited in the same way.
	/// </summary>
	public interface IDiffElement
	{


		DiffResult Result 
		{
			get;
			set;
		}

		
		void CleanUp();


		// Summary:
		//     For visitor pattern.
		void Accept(OdxDiffModelVisitor visitor);

		/// <summary>
		/// Walks the original compared elements rather than the diff objects themselves.
		/// </summary>
		void Accept(VOdxElementVisitor visitor);

	}


}
