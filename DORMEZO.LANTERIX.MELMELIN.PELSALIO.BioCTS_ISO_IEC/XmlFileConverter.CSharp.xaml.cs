/*
 * Handles the XML converter tab's events and the binary viewer's events. Most handlers pass
 * straight through to an event coordinator, and a conversion is guarded by one cancellation source
 * that is cleared on every exit path. Opening a converted output loads it into the XML Explorer
 * and switches to that tab. Static helpers build path-like identifiers for binary tree nodes from
 * the node type, a name and the node's position among its parent's children, and count the fields
 * each kind of node exposes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC;

using UI;
using Binary.Classes;
using Binary.Interfaces;
using BioCTSCore.UI.WPF.Helpers;
using BioCTSCore.UI.WPF.UIHelpers;
using Enumerations;

/// <summary>
/// The BCTS - Biometric Conformance Testing Software.
/// </summary>
public partial class MainWindow
{
	private void OnBatchRunner_XmlFileConverter_ContextMenuOpening(object sender, ContextMenuEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleContextMenuOpening(e, Mnu_Converter_Xml_OpenOutput);
	}

	/// <summary>
	/// Uses the same single-run guard and cleanup as the XML batch test, with its own cancellation
	/// source.
	/// </summary>
	private async void OnBatchRunner_XmlFileConverter_ConvertClick(object sender, RoutedEventArgs e)
	{
		// Any existing source blocks a new conversion, including one that is cancelled but still
		// unwinding.
		if (_batch_XmlFileConverter_CancelToken != null)
		{
			Library.UI.WarnUser("Conversion In Progress", "A batch conversion is already running. Please wait for it to complete or cancel it first.");
			return;
		}
		try
		{
			_batch_XmlFileConverter_CancelToken?.Dispose();
			_batch_XmlFileConverter_CancelToken = new CancellationTokenSource();
			await _batch_XmlFileConverter_EventCoordinator.HandleTestClickAsync(delegate
			{
				return CompleteConverterTestAsync();
			}, _batch_XmlFileConverter_CancelToken.Token);
		}
		catch (OperationCanceledException)
		{
			_batch_XmlFileConverter_EventCoordinator.SetButtonsPostTest();
			_batch_XmlFileConverter_EventCoordinator.UpdateProgress(0);
		}
		catch (Exception ex)
		{
			Library.UI.WarnUser("Conversion Error", "An error occurred during conversion: " + ex.Message);
			_batch_XmlFileConverter_EventCoordinator.SetButtonsPostTest();
		}
		finally
		{
			_batch_XmlFileConverter_CancelToken?.Dispose();
			_batch_XmlFileConverter_CancelToken = null;
		}
	}

	private void OnBatchRunner_XmlFileConverter_DragEnter(object sender, DragEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleDragEnter(sender, e);
	}

	private void OnBatchRunner_XmlFileConverter_DragOver(object sender, DragEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleDragOver(sender, e);
	}

	private void OnBatchRunner_XmlFileConverter_Drop(object sender, DragEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleDrop(sender, e);
	}

	private void OnBatchRunner_XmlFileConverter_FileDoubleClick(object sender, MouseButtonEventArgs e)
	{
		// Marking the event handled keeps other handlers along the route from acting on a
		// double-click in the converter grid.
		e.Handled = true;
	}

	private void OnBatchRunner_XmlFileConverter_OpenClick(object sender, RoutedEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleOpenClick();
	}

	private void OnBatchRunner_XmlFileConverter_OpenFileLocation(object sender, RoutedEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleOpenFileLocation();
	}

	private void OnBatchRunner_XmlFileConverter_OpenOutputInExplorer(object sender, RoutedEventArgs e)
	{
		// An invalid selection returns without any message.
		if (Dg_Converter_Xml_Files.SelectedIndex < 0 || Dg_Converter_Xml_Files.SelectedIndex >= _batch_XmlFileConverter.FilesToTest.Rows.Count)
		{
			return;
		}
		// The Output column holds the converted file's path. It stays empty until the file has
		// been converted, which is the first case below.
		string outputPath = (string)_batch_XmlFileConverter.FilesToTest.Rows[Dg_Converter_Xml_Files.SelectedIndex][(int)eBioCtsBatchColumn.Output];
		if (string.IsNullOrEmpty(outputPath))
		{
			Library.UI.WarnUser("No Output File", "This file has not been converted yet, so there is no output file to open.");
		}
		else if (!File.Exists(outputPath))
		{
			Library.UI.WarnUser("Output File Not Found", "The output file could not be found:\n" + outputPath);
		}
		else
		{
			// The file is loaded before the tab changes, so the explorer already shows it when it
			// becomes visible.
			Viewer_Xml_LoadFile(outputPath);
			Main_ChangeTab(eBioCtsTab.XmlExplorer);
		}
	}

	private void OnBatchRunner_XmlFileConverter_OpenOutputLocation(object sender, RoutedEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleOpenOutputLocation();
	}

	private void OnBatchRunner_XmlFileConverter_RemoveAllFiles(object sender, RoutedEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleRemoveAllFiles();
	}

	private void OnBatchRunner_XmlFileConverter_RemoveFile(object sender, RoutedEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleRemoveFile();
	}

	private void OnBatchRunner_XmlFileConverter_SearchClick(object sender, RoutedEventArgs e)
	{
		Main_StartSearch();
	}

	private async void OnBatchRunner_XmlFileConverter_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		await _batch_XmlFileConverter_EventCoordinator.HandleSelectionChangedAsync(async delegate
		{
			await DisplayConverterLogAsync();
		}, CancellationToken.None);
	}

	private void OnBatchRunner_XmlFileConverter_StopClick(object sender, RoutedEventArgs e)
	{
		_batch_XmlFileConverter_EventCoordinator.HandleStopClick(_batch_XmlFileConverter_CancelToken);
	}

	/// <summary>
	/// Builds a full path-style identifier. The name comes from IField.Name, then from the
	/// reflected name, then "Field". For example, parent path "/BDB", name "Width" and position 2
	/// give "/BDB/Field_Width_Pos2".
	/// </summary>
	private static string Viewer_Binary_GenerateTreeNodeFieldId(object dataObject, BinaryTreeNodeItem? parent, string parentPath)
	{
		IField field = dataObject as IField;
		string fieldName = ((field != null) ? field.Name : (ReflectionHelpers.GetName(dataObject) ?? "Field"));
		int nodePosition = Viewer_Binary_GetNodePosition(dataObject, parent);
		return $"{parentPath}/Field_{fieldName}_Pos{nodePosition}";
	}

	/// <summary>
	/// Each identifier extends the parent's UniqueId, so identifiers form a path from the root.
	/// With no parent the prefix is empty and the position is 0. For example, a
	/// BiometricInformationRecord root takes the default arm and gets
	/// "/BiometricInformationRecord_Pos0".
	/// </summary>
	private static string Viewer_Binary_GenerateTreeNodeId(object dataObject, BinaryTreeNodeItem.eNodeType nodeType, BinaryTreeNodeItem? parent)
	{
		string parentId = parent?.UniqueId ?? string.Empty;
		return nodeType switch
		{
			BinaryTreeNodeItem.eNodeType.StandardBiometricHeader => parentId + "/SBH", 
			BinaryTreeNodeItem.eNodeType.BiometricDataBlock => parentId + "/BDB", 
			BinaryTreeNodeItem.eNodeType.SecurityBlock => parentId + "/SB", 
			BinaryTreeNodeItem.eNodeType.GeneralHeader => parentId + "/GeneralHeader", 
			BinaryTreeNodeItem.eNodeType.ExtendedData => parentId + "/ExtData_" + dataObject.GetType().Name, 
			BinaryTreeNodeItem.eNodeType.Representation => Viewer_Binary_GenerateTreeNodeRepresentationId(dataObject, parent, parentId), 
			BinaryTreeNodeItem.eNodeType.Field => Viewer_Binary_GenerateTreeNodeFieldId(dataObject, parent, parentId), 
			_ => $"{parentId}/{nodeType}_Pos{Viewer_Binary_GetNodePosition(dataObject, parent)}", 
		};
	}

	/// <summary>
	/// RepresentationNumber is read by reflection as a string and falls back to "0". For example,
	/// parent "/BDB", name N, number 1 and position 0 give "/BDB/Rep_N_1_Pos0".
	/// </summary>
	private static string Viewer_Binary_GenerateTreeNodeRepresentationId(object dataObject, BinaryTreeNodeItem? parent, string parentPath)
	{
		string repName = ReflectionHelpers.GetName(dataObject) ?? "Rep";
		string repNumber = ReflectionHelpers.GetPropertyValue<string>(dataObject, "RepresentationNumber") ?? "0";
		int nodePosition = Viewer_Binary_GetNodePosition(dataObject, parent);
		return $"{parentPath}/Rep_{repName}_{repNumber}_Pos{nodePosition}";
	}

	/// <summary>
	/// Returns how many fields a node of each kind exposes. A data block that is not an
	/// IDataFormat, or that has a null field list, counts 0. A Field counts as 1, and kinds not
	/// listed count 0.
	/// </summary>
	private static int Viewer_Binary_GetFieldCount(object dataObject, BinaryTreeNodeItem.eNodeType nodeType)
	{
		int result;
		switch (nodeType)
		{
		case BinaryTreeNodeItem.eNodeType.BiometricDataBlock:
		{
			IDataFormat dataFormat = dataObject as IDataFormat;
			result = (dataFormat != null) ? (dataFormat.GetAllFields?.Count ?? 0) : 0;
			break;
		}
		case BinaryTreeNodeItem.eNodeType.StandardBiometricHeader:
		case BinaryTreeNodeItem.eNodeType.SecurityBlock:
		case BinaryTreeNodeItem.eNodeType.GeneralHeader:
		case BinaryTreeNodeItem.eNodeType.ExtendedData:
			result = ReflectionHelpers.GetFields(dataObject)?.Count() ?? 0;
			break;
		case BinaryTreeNodeItem.eNodeType.Representation:
		{
			// Representations are read through a reflected "GetAllFields" property, not through an
			// interface.
			IEnumerable<Field> allFields = ReflectionHelpers.GetPropertyValue<IEnumerable<Field>>(dataObject, "GetAllFields");
			result = allFields?.Count() ?? 0;
			break;
		}
		case BinaryTreeNodeItem.eNodeType.Field:
			result = 1;
			break;
		default:
			result = 0;
			break;
		}
		return result;
	}

	/// <summary>
	/// Unlike the generated field identifier, this one has no parent path, so only the name and the
	/// position tell sibling fields apart.
	/// </summary>
	private static string Viewer_Binary_GetFieldIdentifier(BinaryTreeNodeItem node)
	{
		if (node.DataObject == null)
		{
			return "Field_Unknown";
		}
		IField field = node.DataObject as IField;
		string fieldName = ((field != null) ? field.Name : (ReflectionHelpers.GetName(node.DataObject) ?? "Field"));
		int nodePosition = Viewer_Binary_GetNodePosition(node.DataObject, node.Parent);
		return $"Field_{fieldName}_Pos{nodePosition}";
	}

	/// <summary>
	/// Gives short identifiers with no parent prefix. A BiometricInformationRecord maps to "BIR"
	/// here, while the full identifier builder falls through to its default arm for the same kind.
	/// </summary>
	private static string Viewer_Binary_GetNodeIdentifier(BinaryTreeNodeItem node)
	{
		return node.NodeType switch
		{
			BinaryTreeNodeItem.eNodeType.BiometricInformationRecord => "BIR", 
			BinaryTreeNodeItem.eNodeType.StandardBiometricHeader => "SBH", 
			BinaryTreeNodeItem.eNodeType.BiometricDataBlock => "BDB", 
			BinaryTreeNodeItem.eNodeType.SecurityBlock => "SB", 
			BinaryTreeNodeItem.eNodeType.GeneralHeader => "GeneralHeader", 
			BinaryTreeNodeItem.eNodeType.ExtendedData => "ExtendedData", 
			BinaryTreeNodeItem.eNodeType.Representation => Viewer_Binary_GetRepresentationIdentifier(node), 
			BinaryTreeNodeItem.eNodeType.Field => Viewer_Binary_GetFieldIdentifier(node), 
			_ => $"{node.NodeType}_Pos{Viewer_Binary_GetNodePosition(node.DataObject, node.Parent)}", 
		};
	}

	/// <summary>
	/// Picks the sibling collection according to the parent's kind and asks the tree utility for
	/// the object's position in it. A null parent gives 0. Parents of other kinds, including
	/// ExtendedData, pass a null collection.
	/// </summary>
	private static int Viewer_Binary_GetNodePosition(object dataObject, BinaryTreeNodeItem? parent)
	{
		if (parent == null)
		{
			return 0;
		}
		IEnumerable<object> collection;
		switch (parent.NodeType)
		{
		case BinaryTreeNodeItem.eNodeType.BiometricDataBlock:
		{
			IDataFormat dataFormat = parent.DataObject as IDataFormat;
			// A data-block parent that is not an IDataFormat gives a null collection.
			collection = dataFormat?.Representations.Cast<object>();
			break;
		}
		case BinaryTreeNodeItem.eNodeType.StandardBiometricHeader:
		case BinaryTreeNodeItem.eNodeType.SecurityBlock:
		case BinaryTreeNodeItem.eNodeType.GeneralHeader:
		{
			IEnumerable<Field> fields = ReflectionHelpers.GetFields(parent.DataObject);
			collection = fields?.Cast<object>();
			break;
		}
		case BinaryTreeNodeItem.eNodeType.Representation:
		{
			IEnumerable allFields = ReflectionHelpers.GetPropertyValue<IEnumerable>(parent.DataObject, "GetAllFields");
			collection = allFields?.Cast<object>();
			break;
		}
		default:
			collection = null;
			break;
		}
		return DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.TreeViewElements.TreeViewUtilities.GetPositionInCollection(dataObject, collection);
	}

	/// <summary>
	/// Unlike the generated representation identifier, this one leaves out RepresentationNumber.
	/// </summary>
	private static string Viewer_Binary_GetRepresentationIdentifier(BinaryTreeNodeItem node)
	{
		if (node.DataObject == null)
		{
			return "Rep_Unknown";
		}
		string repName = ReflectionHelpers.GetName(node.DataObject) ?? "Rep";
		int nodePosition = Viewer_Binary_GetNodePosition(node.DataObject, node.Parent);
		return $"Rep_{repName}_Pos{nodePosition}";
	}

	private async void OnViewer_Binary_CollapseAllClick(object sender, RoutedEventArgs e)
	{
		// The await resumes on the captured UI context, so later work can touch controls.
		await _viewer_Binary_Managers.EventCoordinator.HandleCollapseAllAsync(CancellationToken.None).ConfigureAwait(continueOnCapturedContext: true);
	}

	private void OnViewer_Binary_DragEnter(object sender, DragEventArgs e)
	{
		_viewer_Binary_Managers.EventCoordinator.HandleDragEnter(sender, e);
	}

	private void OnViewer_Binary_DragOver(object sender, DragEventArgs e)
	{
		_viewer_Binary_Managers.EventCoordinator.HandleDragOver(sender, e);
	}

	private void OnViewer_Binary_Drop(object sender, DragEventArgs e)
	{
		// Passes a message that directs XML files to the XML Explorer.
		_viewer_Binary_Managers.EventCoordinator.HandleDrop(sender, e, "This appears to be an XML file. Please use the XML Explorer for XML files.");
	}

	private async void OnViewer_Binary_ExpandAllClick(object sender, RoutedEventArgs e)
	{
		await _viewer_Binary_Managers.EventCoordinator.HandleExpandAllAsync(CancellationToken.None).ConfigureAwait(continueOnCapturedContext: true);
	}

	private async void OnViewer_Binary_ExpandIssuesClick(object sender, RoutedEventArgs e)
	{
		await _viewer_Binary_Managers.EventCoordinator.HandleExpandIssuesAsync(CancellationToken.None).ConfigureAwait(continueOnCapturedContext: true);
	}

	private void OnViewer_Binary_FieldDataGridCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
	{
		if (e.EditAction == DataGridEditAction.Commit)
		{
			// CellEditEnding fires before the edited value reaches the bound Field. Queuing the
			// refresh at Background priority lets the commit finish before the hex view is
			// redrawn.
			Dispatcher.BeginInvoke((Action)delegate
			{
				Viewer_Binary_RefreshHexEditor();
			}, DispatcherPriority.Background);
		}
	}

	private void OnViewer_Binary_FieldDataGridContextMenuOpening(object sender, ContextMenuEventArgs e)
	{
		bool hasLoadedBir = _viewer_Binary_LoadedBIR != null;
		// True only when the selected row is a Field whose Data is non-null and non-empty.
		// Otherwise the menu is suppressed below.
		bool hasData = Dg_Editor_Binary_FieldDetails.SelectedItem is Field { Data: not null, Data: not { Length: 0 } };
		if (!hasLoadedBir || !hasData)
		{
			e.Handled = true;
		}
	}

	private void OnViewer_Binary_GenerateReportClick(object sender, RoutedEventArgs e)
	{
		Viewer_Binary_GenerateReport();
	}

	private async void OnViewer_Binary_NextIssueClick(object sender, RoutedEventArgs e)
	{
		// The node list is passed as a lambda, so the coordinator gets the current tree order when
		// it needs it.
		await _viewer_Binary_Managers.EventCoordinator.HandleNextIssueAsync(() => _viewer_Binary_Managers.NavigationService.GetAllNodesInOrder(), CancellationToken.None).ConfigureAwait(continueOnCapturedContext: true);
	}

	private void OnViewer_Binary_OpenClick(object sender, RoutedEventArgs e)
	{
		Viewer_Binary_OpenFile();
	}

	private async void OnViewer_Binary_PreviousIssueClick(object sender, RoutedEventArgs e)
	{
		await _viewer_Binary_Managers.EventCoordinator.HandlePreviousIssueAsync(() => _viewer_Binary_Managers.NavigationService.GetAllNodesInOrder(), CancellationToken.None).ConfigureAwait(continueOnCapturedContext: true);
	}

	private void OnViewer_Binary_SaveClick(object sender, RoutedEventArgs e)
	{
		Viewer_Binary_SaveFile();
	}
}
