/*
 * Provides two undoable commands on a checksum collection: one removes one or more checksums, and
 * the other adds a single checksum. Each command captures the collection and its targets in the
 * constructor and builds its display text there. Only Execute and Undo touch the collection, and
 * Undo makes the opposite collection call on the same objects that Execute used.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdDelChecksum : Command
	{
		/// <summary>
		/// Entries that are not VChecksum are skipped by both Execute and Undo, so the list may
		/// hold other qualified elements without effect.
		/// </summary>
		private readonly List<VQualified> mChecksumList;
		private readonly VChecksumCollection mChecksumCollection;

		public CmdDelChecksum(VChecksumCollection iChecksumCollection, VChecksum iChecksum, ModelCategory iImpacts) :
			base(iChecksumCollection, iImpacts)
		{
			mChecksumCollection = iChecksumCollection;
			mChecksumList = new List<VQualified>();
			mChecksumList.Add(iChecksum);
			InitializeComment();
		}

		public CmdDelChecksum(VChecksumCollection iChecksumCollection, List<VQualified> iChecksumList, ModelCategory iImpacts)
			: base(iChecksumCollection, iImpacts)
		{
			mChecksumCollection = iChecksumCollection;
			// The caller's list is kept by reference, not copied, so later edits to it change what
			// Execute and Undo act on.
			mChecksumList = iChecksumList;
			InitializeComment();
		}

		public override bool Execute()
		{
			if (mChecksumCollection == null) return false;
			if (mChecksumList == null) return false;

			for (int i = 0; i < mChecksumList.Count; i++)
			{
				var checksum = mChecksumList[i] as VChecksum;
				if (checksum != null)
				{
					mChecksumCollection.Remove(checksum);
				}
			}

			return true;
		}

		public override bool Undo()
		{
			if (mChecksumCollection == null) return false;
			if (mChecksumList == null) return false;

			// Walks backwards so that the last checksum removed is the first one added back.
			for (int i = mChecksumList.Count - 1; i >= 0; i--)
			{
				var checksum = mChecksumList[i] as VChecksum;
				if (checksum != null)
				{
					mChecksumCollection.Add(checksum);
				}
			}

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "Delete";
		}

		public override void InitializeComment()
		{
			// The label is built once from the targets; with a null or empty list Comment is left
			// untouched. Example: one checksum A gives "Checksum 'A'", and A, B, C give "Checksums
			// 'A', 'B', 'C'".
			if (mChecksumList != null && mChecksumList.Count > 0)
			{
				if (mChecksumList.Count == 1)
				{
					Comment = "Checksum '" + ModelHelpers.GetLongShortName(mChecksumList[0]) + "'";
					return;
				}

				Comment = string.Empty;
				for (int i = 0; i < mChecksumList.Count; i++)
				{
					// The first entry starts the plural text and each later entry is appended
					// after a comma.
					if (string.IsNullOrEmpty(Comment))
					{
						Comment = "Checksums '" + ModelHelpers.GetLongShortName(mChecksumList[i]) + "'";
					}
					else
					{
						Comment += ", '" + ModelHelpers.GetLongShortName(mChecksumList[i]) + "'";
					}
				}
			}
		}
	}


	public class CmdNewChecksum : Command
	{
		private readonly VChecksum mChecksum;
		private readonly VChecksumCollection mChecksumCollection;

		public CmdNewChecksum(VChecksumCollection iChecksumCollection, VChecksum iChecksum, ModelCategory iImpacts) :
			base(iChecksumCollection, iImpacts)
		{
			mChecksumCollection = iChecksumCollection;
			mChecksum = iChecksum;
			InitializeComment();
		}

		public override bool Execute()
		{
			if (mChecksumCollection == null) return false;
			if (mChecksum == null) return false;

			mChecksumCollection.Add(mChecksum);

			return true;
		}

		public override bool Undo()
		{
			if (mChecksumCollection == null) return false;

			// Removes the same object instance that Execute added.
			mChecksumCollection.Remove(mChecksum);

			return true;
		}

		public override void InitializeCommandName()
		{
			CommandName = "New";
		}

		public override void InitializeComment()
		{
			Comment = "Checksum '" + ModelHelpers.GetLongShortName(mChecksum) + "'";
		}
	}
}
