/*
 * Walks the two-level layout of a field, where a field holds subfields and each subfield holds
 * information items, addressed by a zero-based subfield.item pair such as 0.0. Most lookups go
 * through GetSubFieldAt and then GetInformationItemAt(SubField, int), so a null field, a null
 * subfield or an index past the end gives null instead of an exception. The setters then do
 * nothing, and the counters return 0. Presence checks keep two ideas apart: an item existing ("tag
 * present") and an item holding non-empty data. The length helpers add up the item data bytes,
 * with or without one separator byte per item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils {
	public static class SubFieldUtilities {
		/// <summary>
		/// GetAsciiToUintAt
		/// Gets the Data at position [subfieldNumber].[informationItemNumber] and decodes it to a number.
		/// </summary>
		/// <param name="field"></param>
		/// <param name="subfieldNumber"></param>
		/// <param name="informationItemNumber"></param>
		/// <returns></returns>
		public static uint GetAsciiToUintAt(TraditionalField field, int subfieldNumber, int informationItemNumber) {
			try {
				// If the position does not exist, GetInformationItemAt returns null and this call
				// throws NullReferenceException. That exception, and any other, is turned into 0,
				// so a stored zero and a failed lookup give the same result.
				GetInformationItemAt(field, subfieldNumber, informationItemNumber).GetValueUint(out uint results, false);
				return results;
			}
			catch (NullReferenceException) {
				return 0;
			}
			catch (Exception) {
				return 0;
			}
		}

		/// <summary>
		/// Writes only to position 0.0; the setters replace Data on an existing item and never
		/// create subfields or items.
		/// </summary>
		public static void SetData(TaggedField field, byte[] data) {
			SetDataAt(field, 0, 0, data);
		}

		public static void SetData(SubField sf, byte[] data) {
			SetDataAt(sf, 0, data);
		}

		/// <summary>
		/// An out-of-range position is ignored without any signal, so a caller cannot grow a field
		/// through this method.
		/// </summary>
		public static void SetDataAt(TaggedField field, int subfieldNumber, int informationItemNumber, byte[] data) {
			var infoItem = GetInformationItemAt(field, subfieldNumber, informationItemNumber);
			if(infoItem == null) {
				return;
			}
			infoItem.Data = data;
		}

		public static void SetDataAt(SubField sf, int informationItemNumber, byte[] data) {
			var infoItem = GetInformationItemAt(sf, informationItemNumber);
			if(infoItem == null) {
				return;
			}
			infoItem.Data = data;
		}

		/// <summary>
		/// GetData
		/// Gets the Data at position 0.0
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public static byte[] GetData(TaggedField field) {
			return GetDataAt(field, 0, 0);
		}

		/// <summary>
		/// GetData
		/// Gets the Data at position 0.0
		/// </summary>
		/// <param name="field"></param>
		/// <returns></returns>
		public static byte[] GetData(TraditionalField field) {
			// A null field gives an empty array here, while GetDataAt gives null for a missing
			// position, so callers see two different "no data" values.
			if(field == null) {
				return new byte[0];
			}
			// A tagged field gives the data of its item 0.0; any other field is cast to
			// BinaryField and its whole Data is returned, so a field of any other type makes the
			// cast throw InvalidCastException.
			return field is TaggedField result
				? GetDataAt(result, 0, 0)
				: ((BinaryField) field).Data;
		}

		/// <summary>
		/// GetData
		/// Gets the Data at position 0.0
		/// </summary>
		/// <param name="sf"></param>
		/// <returns></returns>
		public static byte[] GetData(SubField sf) {
			return GetDataAt(sf, 0);
		}

		/// <summary>
		/// GetDataAt
		/// Gets the Data at position [subfieldNumber].[informationItemNumber]
		/// </summary>
		/// <param name="field"></param>
		/// <param name="subfieldNumber"></param>
		/// <param name="informationItemNumber"></param>
		/// <returns></returns>
		public static byte[] GetDataAt(TaggedField field, int subfieldNumber, int informationItemNumber) {
			var infoItem = GetInformationItemAt(field, subfieldNumber, informationItemNumber);
			if(infoItem == null) {
				return null;
			}
			return infoItem.Data;
		}

		/// <summary>
		/// GetDataAt
		/// Gets the Data at position [subfieldNumber].[informationItemNumber]
		/// </summary>
		/// <param name="sf"></param>
		/// <param name="informationItemNumber"></param>
		/// <returns></returns>
		public static byte[] GetDataAt(SubField sf, int informationItemNumber) {
			var infoItem = GetInformationItemAt(sf, informationItemNumber);
			if(infoItem == null) {
				return null;
			}
			return infoItem.Data;
		}

		/// <summary>
		/// Returns null when the subfield or its item list is null, or when the index is at or past
		/// Count.
		/// </summary>
		public static InformationItem GetInformationItemAt(SubField subField, int informationItemNumber) {
			if(subField?.InformationItems == null) {
				return null;
			}
			var subfields = subField.InformationItems;
			if(informationItemNumber >= subfields.Count) {
				return null;
			}
			InformationItem infoItem = subfields[informationItemNumber];
			return infoItem;
		}
		/// <summary>
		/// Goes through GetSubFieldAt first, so a missing field or subfield and a missing item all
		/// come back as null.
		/// </summary>
		public static InformationItem GetInformationItemAt(TraditionalField field, int subfieldNumber, int informationItemNumber) {
			var subField = GetSubFieldAt(field, subfieldNumber);
			if(subField == null) {
				return null;
			}
			InformationItem infoItem = GetInformationItemAt(subField, informationItemNumber);
			return infoItem;
		}

		/// <summary>
		/// Collects the item at one index from every subfield, skipping subfields that are too
		/// short. With subfields holding 3, 1 and 2 items and index 1, two items come back, so
		/// positions in the result do not match subfield positions.
		/// </summary>
		public static List<InformationItem> GetInformationItemsAt(TraditionalField field, int informationItemNumber) {
			var retItems = new List<InformationItem>();
			if(field == null) {
				return retItems;
			}
			foreach(var sf in field.SubFields) {
				var infoItem = GetInformationItemAt(sf, informationItemNumber);
				if(infoItem != null) {
					retItems.Add(infoItem);
				}
			}
			return retItems;
		}
		/// <summary>
		/// An item of another type, or a null item, fails the `is T` test and is skipped, so the
		/// list may be shorter than the number of subfields.
		/// </summary>
		public static List<T> GetInformationItemsAt<T>(TraditionalField field, int informationItemNumber) {
			var retItems = new List<InformationItem>();
			if(field == null) {
				return new List<T>();
			}
			foreach(var sf in field.SubFields) {
				var infoItem = GetInformationItemAt(sf, informationItemNumber);
				if(infoItem is T) {
					retItems.Add(infoItem);
				}
			}
			return retItems.Cast<T>().ToList();
		}

		public static InformationItem GetSingleInformationItem(TraditionalField field) {
			InformationItem infoItem = GetInformationItemAt(field, 0, 0);
			return infoItem;
		}

		public static InformationItem GetSingleInformationItem(SubField sf) {
			InformationItem infoItem = GetInformationItemAt(sf, 0);
			return infoItem;
		}

		

		public static SubField GetSingleSubField(TaggedField field) {
			SubField sf = GetSubFieldAt(field, 0);
			return sf;
		}

		/// <summary>
		/// A null field gives null here, not an empty list as GetInformationItemsAt does.
		/// </summary>
		public static List<T> GetSubFields<T>(TaggedField field) {
			return field == null
				? null
				: field.SubFields.Where(sf => sf is T).Cast<T>().ToList();
		}

		/// <summary>
		/// Accepts any TraditionalField; only an index at or past Count is turned into null.
		/// </summary>
		public static SubField GetSubFieldAt(TraditionalField field, int subfieldNumber) {
			if(field == null) {
				return null;
			}
			var subfields = field.SubFields;
			if(subfieldNumber >= subfields.Count) {
				return null;
			}
			return subfields[subfieldNumber];
		}

		/// <summary>
		/// Treats a missing item and an item with null or empty Data as the same case.
		/// </summary>
		public static bool InformationItemIsNullOrEmpty(InformationItem infoItem) {
			return (infoItem == null) || ByteUtilities.IsNullOrEmpty(infoItem.Data);
		}

		/// <summary>
		/// TagAndDataPresent
		/// Utility to make checking easier for complex objects.
		/// </summary>
		/// <param name="field"></param>
		/// <param name="subfieldNumber"></param>
		/// <param name="informationItemIndex"></param>
		/// <returns></returns>
		public static bool InfoItemTagAndDataPresent(TaggedField field, int subfieldNumber, int informationItemIndex) {
			var sf = GetSubFieldAt(field, subfieldNumber);
			if(sf == null) {
				return false;
			}
			return InfoItemTagAndDataPresent(sf, informationItemIndex);
		}

		/// <summary>
		/// TagAndDataPresent
		/// Utility to make checking easier for complex objects.
		/// </summary>
		/// <param name="subField"></param>
		/// <param name="informationItemIndex"></param>
		/// <returns></returns>
		public static bool InfoItemTagAndDataPresent(SubField subField, int informationItemIndex) {
			if(subField == null) {
				return false;
			}
			var subfields = subField.InformationItems;
			if(informationItemIndex >= subfields.Count) {
				return false;
			}
			var infoItem = subfields[informationItemIndex];
			// True only when the item exists and its Data is non-empty, which is stricter than
			// InfoItemTagPresent.
			return (!InformationItemIsNullOrEmpty(infoItem));
		}

		/// <summary>
		/// TagPresent
		/// Utility to make checking easier for complex objects.
		/// </summary>
		/// <param name="field"></param>
		/// <param name="subfieldNumber"></param>
		/// <param name="informationItemIndex"></param>
		/// <returns></returns>
		public static bool InfoItemTagPresent(TaggedField field, int subfieldNumber, int informationItemIndex) {
			var sf = GetSubFieldAt(field, subfieldNumber);
			if(sf == null) {
				return false;
			}
			return InfoItemTagPresent(sf, informationItemIndex);
		}

		/// <summary>
		/// TagPresent
		/// Utility to make checking easier for complex objects.
		/// </summary>
		/// <param name="subField"></param>
		/// <param name="informationItemIndex"></param>
		/// <returns></returns>
		public static bool InfoItemTagPresent(
			SubField subField,
			int informationItemIndex) {
			if(subField == null) {
				return false;
			}
			var subfields = subField.InformationItems;
			// An index inside the list counts as present even when the item there is null or has
			// empty data.
			return informationItemIndex < subfields.Count;
		}

		public static int CountInfoItemsPresent(SubField subfield) {
			if(subfield == null) {
				return 0;
			}
			// Counts only items with non-empty data; items that exist but are empty are left out.
			int count = subfield.InformationItems.Count(ii => !InformationItemIsNullOrEmpty(ii));
			return count;
		}

		public static int CountInfoItemTagsPresent(SubField subfield) {
			if(subfield == null) {
				return 0;
			}
			int count = subfield.InformationItems.Count(ii => ii != null);
			return count;
		}

		public static int CountSubFieldsPresent(TaggedField fld) {
			if(fld == null) {
				return 0;
			}
			int count = fld.SubFields.Count(sf => sf != null);
			return count;
		}

		/// <summary>
		/// For items of 3 and 2 bytes in one subfield and 4 bytes in another, this gives 9.
		/// </summary>
		public static uint LengthNoSeparatorChars(TaggedField field) {
			uint count = 0;
			if(field == null) {
				return count;
			}
			foreach(var sf in field.SubFields) {
				foreach(var infoItem in sf.InformationItems) {
					count += (uint) infoItem.Data.Length;
				}
			}
			return count;
		}

		public static uint LengthWithSeparatorChars(TaggedField field) {
			uint count = 0;
			if(field == null) {
				return count;
			}
			foreach(var sf in field.SubFields) {
				foreach(var infoItem in sf.InformationItems) {
					count += (uint) infoItem.Data.Length;
					// One byte is added per item, not per gap between items, so the same 3, 2 and
					// 4 byte items give 12.
					count++; // For a separator
				}
			}
			return count;
		}
	}
}
