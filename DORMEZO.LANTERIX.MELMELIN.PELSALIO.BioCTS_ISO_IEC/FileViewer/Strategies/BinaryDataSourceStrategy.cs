/*
 * Builds the rows a data grid shows for a node selected in the binary file tree, choosing by node
 * type and pairing each row set with a content-type tag: none, field, bdb, representation or
 * extendeddata. Container levels are turned into ContainerResultsItem rows that carry that level's
 * results. Header, security block and extended data nodes go through the inherited
 * CreateCompositeDataSource, which is passed the shared _cache dictionary. Representation and
 * extended-area objects are read by reflection, so any object with an enumerable Results property
 * gets a results row.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.UI;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Helpers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.Strategies
{
	public class BinaryDataSourceStrategy : DataSourceBuilder, IDataSourceStrategy<BinaryTreeNodeItem>
	{
		/// <summary>
		/// Passed to every CreateCompositeDataSource call for general header, standard biometric
		/// header, security block and extended data nodes; within this class only ClearCache
		/// empties it.
		/// </summary>
		private readonly Dictionary<object, IEnumerable> _cache = new Dictionary<object, IEnumerable>();
		public void ClearCache()
		{
			_cache.Clear();
		}
		public (IEnumerable Source, string ContentType) PrepareDataSource(BinaryTreeNodeItem node)
		{
			// A null node yields no source and the "none" tag instead of throwing.
			if (node == null)
			{
				return (Source: null, ContentType: "none");
			}
			switch (node.NodeType)
			{
			case BinaryTreeNodeItem.eNodeType.BiometricInformationRecord:
				return (Source: CreateBirDataSource(node.DataObject as BIR), ContentType: "none");
			case BinaryTreeNodeItem.eNodeType.Field:
				return (Source: new object[1] { node.DataObject }, ContentType: "field");
			case BinaryTreeNodeItem.eNodeType.Representation:
				return PrepareRepresentationDataSource(node.DataObject);
			case BinaryTreeNodeItem.eNodeType.BiometricDataBlock:
				// A BiometricDataBlock node whose DataObject is not an IDataFormat breaks out of
				// the switch and falls through to the generic field listing below, tagged "none".
				if (node.DataObject is IDataFormat bdb)
				{
					return (Source: CreateBdbDataSource(bdb), ContentType: "bdb");
				}
				break;
			case BinaryTreeNodeItem.eNodeType.GeneralHeader:
				return PrepareContainerDataSource(node.DataObject, "General Header Level Results");
			case BinaryTreeNodeItem.eNodeType.StandardBiometricHeader:
				return PrepareContainerDataSource(node.DataObject, "Standard Biometric Header Level Results");
			case BinaryTreeNodeItem.eNodeType.SecurityBlock:
				return PrepareContainerDataSource(node.DataObject, "Security Block Level Results");
			case BinaryTreeNodeItem.eNodeType.ExtendedData:
				return PrepareExtendedDataSource(node.DataObject);
			}
			// Node types with no case here, plus the failed BDB cast, are shown as the plain field
			// list of their data object.
			return (Source: DataSourceBuilder.GetFields(node.DataObject), ContentType: "none");
		}
		/// <summary>
		/// Lists only results rows, in a fixed order: the block's own results, then the general
		/// header's, then one row per representation. Any level whose Results is null is left out.
		/// </summary>
		private IEnumerable CreateBdbDataSource(IDataFormat bdb)
		{
			List<object> list = new List<object>();
			if (bdb.Results != null)
			{
				list.Add(new ContainerResultsItem
				{
					Name = "Biometric Data Block Level Results",
					Results = bdb.Results,
					IsContainerResults = true,
					Length = DataSourceBuilder.GetContainerLength(bdb)
				});
			}
			if (bdb.GeneralHeader?.Results != null)
			{
				list.Add(new ContainerResultsItem
				{
					Name = "General Header Level Results",
					Results = bdb.GeneralHeader.Results,
					IsContainerResults = true,
					Length = DataSourceBuilder.GetContainerLength(bdb.GeneralHeader)
				});
			}
			// The counter advances for every representation, even one with no results, so each
			// label keeps its position. With three representations where the second has null
			// Results, the rows read Representation 1 and Representation 3.
			int representationNumber = 1;
			foreach (Representation representation in bdb.Representations)
			{
				if (representation.Results != null)
				{
					list.Add(new ContainerResultsItem
					{
						Name = $"Representation {representationNumber} Level Results",
						Results = representation.Results,
						IsContainerResults = true,
						Length = DataSourceBuilder.GetContainerLength(representation)
					});
				}
				representationNumber++;
			}
			return list;
		}
		/// <summary>
		/// Adds one read-only summary row for each part that is present, in the order SBH, BDB, SB.
		/// A null BIR gives a null source, and a BIR with none of the parts gives an empty list.
		/// </summary>
		private IEnumerable CreateBirDataSource(BIR bir)
		{
			if (bir == null)
			{
				return null;
			}
			List<ElementItem> list = new List<ElementItem>();
			if (bir.SBH != null)
			{
				list.Add(new ElementItem
				{
					Name = "Standard Biometric Header (SBH)",
					DataString = bir.SBH.Title,
					Length = (int)bir.SBH.Length,
					OverallResult = bir.SBH.OverallResult,
					FieldName = "SBH",
					Title = bir.SBH.Title,
					IsReadOnly = true,
					Results = bir.SBH.Results
				});
			}
			if (bir.BDB != null)
			{
				list.Add(new ElementItem
				{
					Name = "Biometric Data Block (BDB)",
					DataString = bir.BDB.Title,
					Length = (int)bir.BDB.Length,
					OverallResult = bir.BDB.OverallResult,
					FieldName = "BDB",
					Title = bir.BDB.Title,
					IsReadOnly = true,
					Results = bir.BDB.Results
				});
			}
			if (bir.SB != null)
			{
				list.Add(new ElementItem
				{
					Name = "Security Block (SB)",
					DataString = bir.SB.Title,
					Length = (int)bir.SB.Length,
					OverallResult = bir.SB.OverallResult,
					FieldName = "SB",
					Title = bir.SB.Title,
					IsReadOnly = true,
					Results = bir.SB.Results
				});
			}
			return list;
		}
		/// <summary>
		/// When GetFields finds nothing, the node shows no source. Otherwise the data object, its
		/// fields and the header text are handed to CreateCompositeDataSource.
		/// </summary>
		private (IEnumerable Source, string ContentType) PrepareContainerDataSource(object dataObject, string headerText)
		{
			IEnumerable<Field> fields = DataSourceBuilder.GetFields(dataObject);
			if (fields == null)
			{
				return (Source: null, ContentType: "none");
			}
			return (Source: CreateCompositeDataSource(dataObject, fields, headerText, _cache), ContentType: "none");
		}
		/// <summary>
		/// Takes the same path as PrepareContainerDataSource with a fixed header, but keeps the
		/// "extendeddata" tag even when there are no fields.
		/// </summary>
		private (IEnumerable Source, string ContentType) PrepareExtendedDataSource(object dataObject)
		{
			IEnumerable<Field> fields = DataSourceBuilder.GetFields(dataObject);
			if (fields == null)
			{
				return (Source: null, ContentType: "extendeddata");
			}
			return (Source: CreateCompositeDataSource(dataObject, fields, "Extended Data Level Results", _cache), ContentType: "extendeddata");
		}
		/// <summary>
		/// Flattens a representation into one list: its own results row, its fields, a results row
		/// for the ExtendedDataAreas collection itself, then for each area a results row followed
		/// by that area's fields.
		/// </summary>
		private (IEnumerable Source, string ContentType) PrepareRepresentationDataSource(object dataObject)
		{
			List<object> list = new List<object>();
			// Results is looked up by reflection on the runtime type. If the property is missing
			// or its value is not enumerable, the representation results row is skipped.
			if (dataObject.GetType().GetProperty("Results")?.GetValue(dataObject) is IEnumerable results)
			{
				list.Add(new ContainerResultsItem
				{
					Name = "Representation Level Results",
					Results = results,
					IsContainerResults = true,
					Length = DataSourceBuilder.GetContainerLength(dataObject)
				});
			}
			IEnumerable<Field> fields = DataSourceBuilder.GetFields(dataObject);
			if (fields != null)
			{
				list.AddRange(fields.Cast<object>());
			}
			if (ReflectionHelpers.GetPropertyValue<IEnumerable>(dataObject, "ExtendedDataAreas") is IEnumerable extendedDataAreas)
			{
				if (extendedDataAreas.GetType().GetProperty("Results")?.GetValue(extendedDataAreas) is IEnumerable areasResults)
				{
					// This collection-level row gets a Length fixed at 0 instead of a measured
					// container length.
					list.Add(new ContainerResultsItem
					{
						Name = "Extended Data Areas Level Results",
						Results = areasResults,
						IsContainerResults = true,
						Length = 0
					});
				}
				foreach (object item in extendedDataAreas)
				{
					string areaTypeName = item.GetType().Name;
					// Unlike the rows above, every area always gets a results row. A missing or
					// non-enumerable Results becomes an empty sequence, and the row is named after
					// the area's runtime type, so a type named X gives "X Level Results".
					IEnumerable itemResults = item.GetType().GetProperty("Results")?.GetValue(item) as IEnumerable;
					if (itemResults == null)
					{
						itemResults = Enumerable.Empty<object>();
					}
					list.Add(new ContainerResultsItem
					{
						Name = areaTypeName + " Level Results",
						Results = itemResults,
						IsContainerResults = true,
						Length = DataSourceBuilder.GetContainerLength(item)
					});
					IEnumerable<Field> areaFields = DataSourceBuilder.GetFields(item);
					if (areaFields != null)
					{
						list.AddRange(areaFields.Cast<object>());
					}
				}
			}
			return (Source: list, ContentType: "representation");
		}
	}
}
