using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	/// <summary>
	/// Contains data about file in which this category is located, its short name
	/// and object which is an instance of this category (there may be more then one this category object)
	/// </summary>
	public class VOdxCategoryInfo
	{
		/// <summary>
		/// All three fields can be null and may be changed after construction; nothing here
		/// enforces consistency with the model.
		/// </summary>
		private string mFileName;
		private string mShortName;
		private VOdxElement mElement;
		
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="iFileName">Name of the file in which this object is</param>
		/// <param name="iShortName">Short name of the category</param>
		/// <param name="iElement">Category location in the data structure</param>
		public VOdxCategoryInfo(string iFileName, string iShortName, VOdxElement iElement)
		{
			mFileName = iFileName;
			mShortName = iShortName;
			mElement = iElement;
		}
		
		/// <summary>
		/// Static create function from file name and short name
		/// </summary>
		/// <param name="iFileName">File name for new object</param>
		/// <param name="iShortName">Short name for new object</param>
		/// <param name="iElement">Element in the odx model this object describes</param>
		public static VOdxCategoryInfo CreateFromFileAndShortName(string iFileName, string iShortName, VOdxElement iElement)
		{
			return new VOdxCategoryInfo(iFileName, iShortName, iElement);
		}

		/// <summary>
		/// Returns file name
		/// </summary>
		/// <returns>Name of the file in which this object is</returns>
		public string GetFileName()
		{
			return mFileName;
		}

		/// <summary>
		/// Sets file name
		/// </summary>
		/// <param name="iFileName">Name of the file in which this object is</param>
		public void SetFileName(string iFileName)
		{
			mFileName = iFileName;
		}

		/// <summary>
		/// Returns short name
		/// </summary>
		/// <returns>Short name of the category</returns>
		public string GetShortName()
		{
			return mShortName;
		}

		/// <summary>
		/// Sets short name
		/// </summary>
		/// <param name="iShortName">Short name of the category</param>
		public void SetShortName(string iShortName)
		{
			mShortName = iShortName;
		}

		/// <summary>
		/// Returns odx element this category info describes
		/// </summary>
		/// <returns>Category location in the data structure</returns>
		public VOdxElement GetOdxElement()
		{
			return mElement;
		}

		/// <summary>
		/// Sets odx element this category info describes
		/// </summary>
		/// <param name="iElement">Category location in the data structure</param>
		public void SetOdxElement(VOdxElement iElement)
		{
			mElement = iElement;
		}
	}

	/// <summary>
	/// Collection of odx categories for easy search and find
	/// </summary>
	public class VOdxCategoryInfoCollection : List<VOdxCategoryInfo>
	{
		/// <summary>
		/// Find odx categories with specific short name
		/// </summary>
		/// <param name="iShortName">Target short name</param>
		/// <returns>List of all categories with target short name</returns>
		public List<VOdxCategoryInfo> FindForShortName(string iShortName)
		{
			// Comparison is exact and case-sensitive through string ==; a null target matches only
			// entries whose short name is null.
			return FindForString( GetShortName, iShortName );
		}

		/// <summary>
		/// Find odx categories with specific file name
		/// </summary>
		/// <param name="iFileName">Target file name</param>
		/// <returns>List of all categories with target file name</returns>
		public List<VOdxCategoryInfo> FindForFileName(string iFileName)
		{
			// Same exact matching as for short names; the same path written differently does not
			// match.
			return FindForString( GetFileName, iFileName );
		}

		/// <summary>
		/// Find the correct VOdxCategoryInfo containing an odx element.
		/// This element MUST be unique within this collection.
		/// </summary>
		/// <param name="iElement">Element to look for</param>
		/// <returns>This element's category info, null if not found</returns>
		public VOdxCategoryInfo FindForOdxElement(VOdxElement iElement)
		{
			foreach( VOdxCategoryInfo tmpInfo in this )
			{
				if(tmpInfo.GetOdxElement() == iElement)
				{
					return tmpInfo;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Get file name from category info object
		/// </summary>
		/// <param name="iElement">Info object to get file name from</param>
		/// <returns>Value of file name field in info object</returns>
		private string GetFileName(VOdxCategoryInfo iElement)
		{
			return iElement.GetFileName();
		}
		
		/// <summary>
		/// Get short name from category info object
		/// </summary>
		/// <param name="iElement">Info object to get short name from</param>
		/// <returns>Value of short name field in info object</returns>
		private string GetShortName(VOdxCategoryInfo iElement)
		{
			return iElement.GetShortName();
		}

		/// <summary>
		/// Definition of a delegate which is used for retrieving indentifying properties
		/// </summary>
		private delegate string GetIdentifyingProperty(VOdxCategoryInfo iElement);

		
		/// <summary>
		/// Search the collection for category infos with specific property
		/// </summary>
		/// <param name="iProperty">Method used for checking if current category info object is a match</param>
		/// <param name="iTargetValue">Target value for identifying property</param>
		/// <returns>All category infos which have identifying property value equal to target value</returns>
		private List<VOdxCategoryInfo> FindForString(GetIdentifyingProperty iProperty, string iTargetValue)
		{
			// Always returns a new list, which is empty when nothing matches and never null.
			List<VOdxCategoryInfo> lResultList = new List<VOdxCategoryInfo>();
			
			foreach( VOdxCategoryInfo tmpCategoryInfo in this )
			{
				// String == compares values, not references, so separately built equal strings
				// still match.
				if( iProperty(tmpCategoryInfo) == iTargetValue)
				{
					lResultList.Add(tmpCategoryInfo);
				}
			}
			return lResultList;
		}

	}
}
