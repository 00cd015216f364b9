/*
 * Converts a data-grid row to a bool for one-way bindings: true only for a ContainerResultsItem
 * whose IsContainerResults is set, and false for any other value, including null.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.DataGridElements;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.Converter
{
	public class IsContainerResultsConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value is ContainerResultsItem containerResultsItem && containerResultsItem.IsContainerResults;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException("IsContainerResultsConverter is a one-way converter.");
		}
	}
}
