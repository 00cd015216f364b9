/*
 * Turns an XML tree element into data-grid rows: the selected element first, then one row per
 * direct child, and deeper descendants are not listed. Each row carries a display value, the
 * element's results (an empty list when there are none) and the element's own overall result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.Viewer.Services;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.FileViewer.Strategies
{
	public class XmlDataSourceStrategy : IDataSourceStrategy<Element>
	{
		public (IEnumerable Source, string ContentType) PrepareDataSource(Element element)
		{
			if (element == null)
			{
				return (Source: null, ContentType: "none");
			}
			List<ElementProperty> list = new List<ElementProperty> { CreateElementProperty(element) };
			if (element.Elements != null)
			{
				list.AddRange(element.Elements.Select(CreateElementProperty));
			}
			return (Source: list, ContentType: "none");
		}
		private static ElementProperty CreateElementProperty(Element element)
		{
			bool isContainer;
			string elementDisplayValue = GetElementDisplayValue(element, out isContainer);
			return new ElementProperty
			{
				Name = element.GetRootName(),
				Value = elementDisplayValue,
				Results = element.Results ?? new List<Result>(),
				OverallResult = element.OverallResultThisOnly,
				Element = element,
				IsContainer = isContainer
			};
		}
		/// <summary>
		/// Picks the shown text by element kind. Containers report their child count or "(empty)",
		/// value elements show their value, and anything else reports a child count without the
		/// "Container:" prefix. isContainer is set only for ContainerElement.
		/// </summary>
		private static string GetElementDisplayValue(Element element, out bool isContainer)
		{
			isContainer = false;
			if (element is DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.ContainerElement)
			{
				isContainer = true;
				if (!(element.Elements?.Count > 0))
				{
					return "Container: (empty)";
				}
				return $"Container: {element.Elements.Count} child element(s)";
			}
			if (element is DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.ValueElement valueElement)
			{
				string text = valueElement.Value ?? "(null)";
				// A value of exactly 150 characters is still shown, while one of 151 gets the
				// placeholder text; a null value shows as "(null)".
				if (text.Length <= 150)
				{
					return text;
				}
				return "Data is too long to display.";
			}
			if (!(element.Elements?.Count > 0))
			{
				return "(empty)";
			}
			return $"{element.Elements.Count} child element(s)";
		}
	}
}
