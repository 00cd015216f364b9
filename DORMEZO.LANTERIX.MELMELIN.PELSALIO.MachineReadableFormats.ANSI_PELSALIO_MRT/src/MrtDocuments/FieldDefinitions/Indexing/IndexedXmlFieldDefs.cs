using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.Indexing
{
	[System.Serializable]
	public class IndexedXmlFieldDefs
	{
		/// <summary>
		/// This structure parses and organizes each FieldDef's XPath element path.
		/// It does this by associating child Paths with their closest ancestor Path in the FieldDef list based on whether they're dependent on the ancestor Path having been executed (e.g. not a repeating element being tested),
		/// and, if they are, then the Path structure is being leveraged to simulate which specific instance of the parent element contains the child elements.
		/// This allows field definitions to have complex repeating element structures, but still link correctly their individual FieldDef's children, at any level of nested repetition.
		/// </summary>
		/// <param name="xmlFieldDefs"></param>
		public IndexedXmlFieldDefs(List<FieldDef> xmlFieldDefs)
		{
			// Indexing runs at once, so every property is populated when the constructor returns.
			// The caller's list is kept by reference, not copied.
			AllFieldDefs = xmlFieldDefs; Index();
		}

		/// <summary>
		/// This path never indexes, so AllFieldDefs stays empty and no links exist until a subclass
		/// calls Index.
		/// </summary>
		public IndexedXmlFieldDefs()
		{
			AllFieldDefs = new List<FieldDef>();
			AllUnlinkedPaths = new List<LinkedXmlPath>();
			AllPaths = new List<LinkedXmlPath>();
			AllPathsByLevel = new Dictionary<uint, List<LinkedXmlPath>>();
			UnlinkedPathsByLevel = new Dictionary<uint, List<LinkedXmlPath>>();
		}

		#region Public properties

		public List<FieldDef> AllFieldDefs { get; protected set; }

		/// <summary>
		/// All paths are cataloged (List of top level elements at a certain level, e.g. all level 1 paths, groups multiple XPaths of same depth level)
		/// </summary>
		public List<LinkedXmlPath> AllPaths { get; protected set; }

		/// <summary>
		/// All paths are cataloged (Dictionary of level and paths at that level, groups XPaths of same depth level)
		/// </summary>
		public Dictionary<uint, List<LinkedXmlPath>> AllPathsByLevel { get; protected set; }

		public List<LinkedXmlPath> AllUnlinkedPaths { get; protected set; }

		/// <summary>
		/// Mainly a workspace variable
		/// </summary>
		public Dictionary<uint, List<LinkedXmlPath>> UnlinkedPathsByLevel { get; protected set; }

		# endregion

		# region Public Methods

		/// <summary>
		/// gets all individual level stats for paths (FieldDef levels, not Element XPath levels) and adds descendant/ancestor links to help identify paths that must be taken into consideration when computing the tag occurrences for an XPath
		/// </summary>
		protected virtual void GenerateListByPathInfo()
		{
			AllPaths = new List<LinkedXmlPath>();
			AllPathsByLevel = new Dictionary<uint, List<LinkedXmlPath>>();

			foreach (var xmlFieldDef in AllFieldDefs)
			{
				var fieldEleXmlPath = xmlFieldDef.Ele_XMLPath;
				if (fieldEleXmlPath == null)
				{
					// A FieldDef with no element XPath adds no path, so it never appears in any
					// level list and can't be a parent or child.
					continue;
				}

				// One FieldDef can carry several value paths, and each becomes its own
				// LinkedXmlPath, so one FieldDef may show up at more than one level.
				foreach (var xmlPathInfo in xmlFieldDef.Ele_XMLPath.Values.ValuePaths)
				{
					var path = new LinkedXmlPath(xmlFieldDef, xmlPathInfo);

					AllPaths.Add(path);
					AddOrUpdatePathByLevel(AllPathsByLevel, path);
				}
			}
		}

		/// <summary>
		/// Normally, paths are made relative to parent elements of lower repetition level. This technically isn't necessary.
		/// Xml readers and XPath processors are high performance, so such added context should be able to be unnecessary.
		/// BUT: This feature provides such context to perform whatever XMLPath integrity tests are desired that may be available only in the configuration, such as:
		///    Literally the exact number of times an element is supposed to repeat (Note: scalar, non-repeating elements can have XPath[1]/ as the relative route)
		///    Whether repeating elements are continuous and in order: e.g. Content Header Text Items repeating within Contents or Text Items repeating in order from 1 to Contents.Length
		///    Whether a Content Header Text Items scalar element, as a child of a Contents element and a sibling of a Text Items array element, is always
		///         provided within each Text Items child of the Contents element.
		///    Check for any deviation from the single level mapping.
		///       E.g. 2000.999-2002/Type-2: /Cont[2]/TI[3]:9 would break the single level mapping when looking for primary field requirements, such as level 1 field, as
		///        would /Cont[2]/TI[1]:9 or /Cont[2]/TI[5]/IBMu/ISu/SrL:1_9
		///   Provide more readable yet complete decription of how and where data is stored
		/// </summary>
		protected virtual void LinkPaths()
		{
			// exit early if AllPathsByLevel is null
			if (AllPathsByLevel == null)
			{
				return;
			}

			// This is rebuilt on every link pass, so paths left unlinked by an earlier pass don't
			// pile up.
			UnlinkedPathsByLevel = new Dictionary<uint, List<LinkedXmlPath>>();

			// DefaultIfEmpty gives 0 when no paths were indexed, so the level test below returns
			// early and Max is never called on an empty key set.
			var maxLevel = AllPathsByLevel.Keys.DefaultIfEmpty().Max();

			// exit early if only top level elements in document
			if (maxLevel < 2)
			{
				// Level 1 paths are roots with no parent, so with nothing deeper there is nothing
				// to link. In that case UnlinkedPathsByLevel stays empty.
				return;
			}

			// link paths iteating from level 2 to max level
			for (uint level = 2; level <= AllPathsByLevel.Keys.Max(); level++)
			{
				// continue on to next level if no paths at this level
				if (!AllPathsByLevel.ContainsKey(level))
				{
					// Levels can be sparse. For example, keys 1 and 3 with no 2 still reach level
					// 3, and the parent search below then steps past the missing level.
					continue;
				}
				
				var pathList = AllPathsByLevel[level];
				
				foreach (var path in pathList)
				{
					LinkedXmlPath prevLevelPathMatch = null;

					// iterate down previous level and closer to top level until a parent path to this current path is found
					for (var prevLevel = level - 1; (prevLevelPathMatch == null) && (prevLevel != 0); prevLevel--)
					{
						var pathListPrevLevel = AllPathsByLevel.ContainsKey(prevLevel) ? AllPathsByLevel[prevLevel] : new List<LinkedXmlPath>();

						var parentPaths = pathListPrevLevel.Where(p => p.PathInfo.MatchesAnotherPathToLevel(path.PathInfo.Path, (int)prevLevel)).ToList();

						// if there is only one possible parent, this path is the parent
						if (parentPaths.Count <= 1)
						{
							prevLevelPathMatch = parentPaths.FirstOrDefault();
						}
						// if there are multiple possible parents:
						//    If there are multiple possible parents with matching Level 1 MRT FieldIDs, then stop searching and claim the first one as a parent
						else
						{
							// Only a candidate with the same field number is taken. If none of
							// several candidates matches, the result is null and the search goes
							// on to the next level up rather than stopping.
							prevLevelPathMatch = parentPaths.FirstOrDefault(a => a.FieldDef.Ele_FieldID.ValueFieldNumber == path.FieldDef.Ele_FieldID.ValueFieldNumber);
						}
					}

					// if a single parent was found, add this path to its child paths
					if (prevLevelPathMatch != null)
					{
						prevLevelPathMatch.AddOrUpdateClosestDescendantLinkedPaths(path);
					}
					// if there is no parent found at all in XPath structure for this path, stick it in a Dictionary to see what happened
					else
					{
						// A path with no ancestor at any level is kept here by level, apart from
						// the linked tree.
						AddOrUpdatePathByLevel(UnlinkedPathsByLevel, path);
					}
				}
			}
		}

		# endregion //Methods

		/// <summary>
		/// Processes the XML paths in this indexed XML FieldDef structure
		/// </summary>
		protected void Index()
		{
			// Linking reads AllPathsByLevel, so it must run after the level lists are built.
			GenerateListByPathInfo();
			LinkPaths();
		}

		#region private methods

		private void AddOrUpdatePathByLevel(Dictionary<uint, List<LinkedXmlPath>> pathByLevelDictionary, LinkedXmlPath linkedXmlPath)
		{
			// exit early if there is no path to add
			if (linkedXmlPath == null || linkedXmlPath.PathInfo == null)
			{
				return;
			}

			var linkedXmlPathLevel = linkedXmlPath.PathInfo.Level;

			if (linkedXmlPath.PathInfo.Level < 1)
			{
				// Level 0 or lower is never catalogued, so such a path is in AllPaths but can't be
				// linked as a parent or child.
				return;
			}

			if (pathByLevelDictionary == null)
			{
				// The new dictionary is only local and is not passed back to the caller, so
				// callers must pass a dictionary that already exists.
				pathByLevelDictionary = new Dictionary<uint, List<LinkedXmlPath>>();
			}

			if (pathByLevelDictionary.ContainsKey(linkedXmlPathLevel))
			{
				pathByLevelDictionary[linkedXmlPathLevel].Add(linkedXmlPath);
			}
			else
			{
				pathByLevelDictionary[linkedXmlPathLevel] = new List<LinkedXmlPath> { linkedXmlPath };
			}
		}

		#endregion //private methods

	}
}
