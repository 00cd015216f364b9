using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.Indexing
{
	[System.Serializable]
	public class LinkedXmlPath
	{
		/// <summary>
		/// Sets FieldDef and Xml path properties
		/// </summary>
		/// <param name="fDef">FieldDef from the PELSALIO development records MRT.xml document (containing all current FDRs)</param>
		/// <param name="pathInfo">XPath used to look for a particular Field Data Requirement (FDR) within the record's xml.</param>
		public LinkedXmlPath(FieldDef fDef, XmlSinglePathInfo pathInfo)
		{
			FieldDef = fDef;
			PathInfo = pathInfo;
			ClosestDescendantLinkedPaths = new List<LinkedXmlPath>();
		}

		# region Methods

		public LinkedXmlPath ClosestAncestorLinkedPath { get; protected set; }

		public List<LinkedXmlPath> ClosestDescendantLinkedPaths { get; protected set; }

		public FieldDef FieldDef { get; protected set; }

		public bool IsRecord
		{
			// A record is a Record-type FieldDef at level 0 or 1. The same FieldDef at a deeper
			// path is not a record.
			get { return FieldDef.FieldDefType == FieldDef.eFieldDefType.Record && PathInfo.Level <= 1; }
		}

		/// <summary>
		/// Contains information about the XPath string, level, element name, parent element, etc.
		/// </summary>
		public XmlSinglePathInfo PathInfo { get; protected set; }

		/// <summary>
		/// Each added path's ancestor is set to this path. A path that already had an ancestor
		/// keeps its place in the old parent's descendant list.
		/// </summary>
		public void AddOrUpdateClosestDescendantLinkedPaths(List<LinkedXmlPath> listClosestDescendantPaths)
		{
			if (listClosestDescendantPaths == null)
			{
				return;
			}

			if (ClosestDescendantLinkedPaths == null)
			{
				ClosestDescendantLinkedPaths = new List<LinkedXmlPath>();
			}
			ClosestDescendantLinkedPaths.AddRange(listClosestDescendantPaths);
			// Every item is dereferenced, so a null entry in the list throws after the earlier
			// items have been added.
			listClosestDescendantPaths.ForEach(cp => cp.ClosestAncestorLinkedPath = this);
		}

		public void AddOrUpdateClosestDescendantLinkedPaths(LinkedXmlPath closestDescendantPath)
		{
			if (closestDescendantPath == null)
			{
				return;
			}

			if (ClosestDescendantLinkedPaths == null)
			{
				ClosestDescendantLinkedPaths = new List<LinkedXmlPath>();
			}
			ClosestDescendantLinkedPaths.Add(closestDescendantPath);
			// The back link is overwritten, so a path's ancestor is always the last parent that
			// added it.
			closestDescendantPath.ClosestAncestorLinkedPath = this;
		}

		#endregion //Methods
	}
}
