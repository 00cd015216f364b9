/*
 * Wraps an XML Element as a tree-view node and builds the whole child tree eagerly in the
 * constructor, with each child pointing back to its parent. Title adds an inner-errors or
 * inner-warnings suffix when the element's own result passes but its overall result does not.
 * ExpandPathsWithIssues opens every branch that leads to a non-passing element. FormattedImage
 * searches the element's XML on first access for a large base64 payload and decodes it to a
 * bitmap, returning null on any failure.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Images;
using Image = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Image;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

using System;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.ViewModels
{
	public class XmlNodeViewModel : ViewModelBase, ITreeNode
	{
		private ObservableCollection<XmlNodeViewModel> _children;
		private BitmapSource _formattedImage;
		private bool _isExpanded;
		private bool _isSelected;
		public ObservableCollection<XmlNodeViewModel> Children
		{
			get
			{
				return _children;
			}
			set
			{
				SetProperty(ref _children, value, "Children");
			}
		}
		/// <summary>
		/// Builds a new list on each call and yields null for a leaf, since Children is only
		/// created when the element has children.
		/// </summary>
		IReadOnlyCollection<ITreeNode> ITreeNode.Children => Children?.Cast<ITreeNode>().ToList();
		public Element Element { get; }
		public BitmapSource FormattedImage
		{
			get
			{
				// A null image is not stored, so each read of HasImage or FormattedImage on a node
				// without an image repeats the XML search.
				if (_formattedImage == null)
				{
					_formattedImage = ExtractImageFromElement();
				}
				return _formattedImage;
			}
		}
		public bool HasImage => FormattedImage != null;
		public bool HasInnerIssues
		{
			get
			{
				// True when this element's own result is Pass or None while its aggregate
				// OverallResult is anything else, such as Fail.
				bool thisOnlyPasses = Element.OverallResultThisOnly == eOverallResult.Pass || Element.OverallResultThisOnly == eOverallResult.None;
				bool overallHasIssues = Element.OverallResult != eOverallResult.Pass && Element.OverallResult != eOverallResult.None;
				return thisOnlyPasses && overallHasIssues;
			}
		}
		public bool IsExpanded
		{
			get
			{
				return _isExpanded;
			}
			set
			{
				SetProperty(ref _isExpanded, value, "IsExpanded");
			}
		}
		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				SetProperty(ref _isSelected, value, "IsSelected");
			}
		}
		/// <summary>
		/// Reports the element's own result, not the aggregate one.
		/// </summary>
		public eOverallResult OverallResult => Element.OverallResultThisOnly;
		public XmlNodeViewModel Parent { get; set; }
		public List<Result> Results => Element.Results;
		public string Title
		{
			get
			{
				string text = Element.Title;
				if (!IsContainer || !HasInnerIssues)
				{
					return text;
				}
				// Fail in a descendant outranks Warning. When no descendant carries either, the
				// plain title, or an empty string for a null title, is returned.
				return GetInnerElementIssueType() switch
				{
					eOverallResult.Fail => text + " (Inner Errors)",
					eOverallResult.Warning => text + " (Inner Warnings)",
					_ => text ?? "",
				};
			}
		}
		private bool IsContainer => Element.Elements?.Count > 0;
		public XmlNodeViewModel(Element element, XmlNodeViewModel parent = null)
		{
			Element = element;
			Parent = parent;
			if (element.Elements?.Count > 0)
			{
				_children = new ObservableCollection<XmlNodeViewModel>();
				foreach (Element childElement in element.Elements)
				{
					_children.Add(new XmlNodeViewModel(childElement, this));
				}
			}
		}
		/// <summary>
		/// Works depth-first and visits every child even after an issue is found, so all issue
		/// paths open; nodes are only ever expanded, never collapsed. Returns true when this node
		/// or any descendant has an own result other than Pass or None.
		/// </summary>
		public bool ExpandPathsWithIssues()
		{
			bool hasIssues = false;
			if (Element.OverallResultThisOnly != eOverallResult.Pass && Element.OverallResultThisOnly != eOverallResult.None)
			{
				hasIssues = true;
			}
			if (_children != null)
			{
				foreach (XmlNodeViewModel child in _children)
				{
					if (child.ExpandPathsWithIssues())
					{
						hasIssues = true;
					}
				}
			}
			if (hasIssues)
			{
				IsExpanded = true;
			}
			return hasIssues;
		}
		/// <summary>
		/// A leaf element's own text is tried first. Otherwise each name in the list is tried in
		/// order, and for each only the first direct child whose local name contains it, ignoring
		/// case, is checked.
		/// </summary>
		private static string FindBase64ImageData(XElement element)
		{
			if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
			{
				string leafValue = element.Value.Trim();
				if (IsLikelyBase64ImageData(leafValue))
				{
					return leafValue;
				}
			}
			string[] imageNames = new string[5] { "BinaryBase64Object", "ImageBinaryObject", "Image", "Data", "BinaryObject" };
			foreach (string imageName in imageNames)
			{
				XElement xElement = element.Elements().FirstOrDefault((XElement e) => e.Name.LocalName.IndexOf(imageName, StringComparison.OrdinalIgnoreCase) >= 0);
				if (xElement != null && !string.IsNullOrWhiteSpace(xElement.Value))
				{
					string childValue = xElement.Value.Trim();
					if (IsLikelyBase64ImageData(childValue))
					{
						return childValue;
					}
				}
			}
			return null;
		}
		private static int? FindImageMetadata(XElement element, string fieldName)
		{
			// Searches the element and all its descendants in document order and returns the first
			// matching value that parses as an int, skipping non-numeric ones.
			foreach (XElement item in from e in element.DescendantsAndSelf()
				where e.Name.LocalName.IndexOf(fieldName, StringComparison.OrdinalIgnoreCase) >= 0
				select e)
			{
				if (!string.IsNullOrWhiteSpace(item.Value) && int.TryParse(item.Value.Trim(), out var result))
				{
					return result;
				}
			}
			return null;
		}
		private static bool HasDescendantWithResult(Element element, eOverallResult targetResult)
		{
			if (element.Elements == null)
			{
				return false;
			}
			foreach (Element childElement in element.Elements)
			{
				if (childElement.OverallResultThisOnly == targetResult)
				{
					return true;
				}
				if (HasDescendantWithResult(childElement, targetResult))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Accepts strings longer than 1000 characters where at least 95% of the characters are
		/// letters, digits, '+', '/' or '='. For example, 1200 characters with 50 line breaks gives
		/// 1150/1200 ≈ 0.958, which passes.
		/// </summary>
		private static bool IsLikelyBase64ImageData(string str)
		{
			if (string.IsNullOrEmpty(str) || str.Length < 1000)
			{
				return false;
			}
			return (double)str.Count((char c) => char.IsLetterOrDigit(c) || c == '+' || c == '/' || c == '=') / (double)str.Length >= 0.95 && str.Length > 1000;
		}
		private BitmapImage ExtractImageFromElement()
		{
			try
			{
				if (Element.RootNode == null)
				{
					return null;
				}
				string base64 = FindBase64ImageData(Element.RootNode);
				if (string.IsNullOrEmpty(base64))
				{
					return null;
				}
				// Invalid base64 throws here, and the catch below turns that, like any other
				// failure, into a null image.
				byte[] imageData = Convert.FromBase64String(base64);
				int? width = FindImageMetadata(Element.RootNode, "ImageHorizontalLineLengthPixelQuantity");
				int? height = FindImageMetadata(Element.RootNode, "ImageVerticalLineLengthPixelQuantity");
				int? bitsPerPixel = FindImageMetadata(Element.RootNode, "ImageBitsPerPixelQuantity");
				eImageFormat imageFormat = Image.GetImageFormat(imageData);
				if (imageFormat != eImageFormat.Unknown)
				{
					// A missing width or height is passed as 0, and an unrecognised format gives
					// null.
					return ImageConverterToDotNetCompat.LoadImage(imageData, imageFormat, width ?? 0, height ?? 0);
				}
			}
			catch (Exception)
			{
			}
			return null;
		}
		/// <summary>
		/// Checks only the descendants' own results, not the element itself, and searches for Fail
		/// before Warning.
		/// </summary>
		private eOverallResult GetInnerElementIssueType()
		{
			if (Element.Elements == null || Element.Elements.Count == 0)
			{
				return eOverallResult.Pass;
			}
			if (HasDescendantWithResult(Element, eOverallResult.Fail))
			{
				return eOverallResult.Fail;
			}
			if (HasDescendantWithResult(Element, eOverallResult.Warning))
			{
				return eOverallResult.Warning;
			}
			return eOverallResult.Pass;
		}
	}
}
