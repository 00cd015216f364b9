/*
 * Extension methods that look up subfields and information items by zero-based position in
 * traditional fields, tagged fields and subfields, read and write their Data, count which ones are
 * present and measure total data length. Lookups chain from field to GetSubFieldAt, then to the
 * ISubField item lookup, then to the item's Data. A null field or subfield, or an index past the
 * end, gives 0, false, null or default instead of throwing. TaggedField calls resolve to the
 * TraditionalField lookups, so both field kinds index subfields the same way.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields {
    public static class SubFieldUtilities {
        /// <summary>
        /// Counts the non-null entries in the item list, whether or not they hold data.
        /// </summary>
        public static int CountInfoItemTagsPresent(this ISubField subfield) {
            if (subfield == null) return 0;

            return subfield.InformationItems.Count(ii => !(ii == null));
        }

        public static int CountInfoItemsPresent(this ISubField subfield) {
            if (subfield == null) return 0;

            // Stricter than the tag count: an entry counts only when it is non-null and its Data
            // is not empty as InformationItemIsNullOrEmpty judges it.
            return subfield.InformationItems.Count(ii => !InformationItemIsNullOrEmpty(ii));
        }

        public static int CountSubFieldsPresent(this TraditionalField fld) {
            if (fld == null) return 0;

            return fld.SubFields.Count(sf => !(sf == null));
        }

        /// <summary>
        /// Retrieves a uint value representation from an information item in the traditional field.
        /// </summary>
        /// <param name="field">The traditional field instance</param>
        /// <param name="subfieldNumber">The subfield number</param>
        /// <param name="informationItemNumber">The information item number</param>
        /// <returns>The uint value representation or 0.</returns>
        public static uint GetAsciiToUintAt(this TraditionalField field, int subfieldNumber, int informationItemNumber) {
            // Any failure, including a missing subfield or item that leaves a null to dereference,
            // gives 0, so a stored value of 0 cannot be told apart from a failed read.
            try {
                uint returnValue;
                GetInformationItemAt(field, subfieldNumber, informationItemNumber).GetValueUint(out returnValue, true);
                return returnValue;
            }
            catch (NullReferenceException) {
                return 0;
            }
            catch (Exception) {
                return 0;
            }
        }

        /// <summary>
        /// Each parameterless GetData reads the first item of the first subfield, or the first item
        /// of the subfield.
        /// </summary>
        public static byte[] GetData(this TraditionalField field) { return GetDataAt(field, 0, 0); }

        public static byte[] GetData(this IHasValue vd)
        {
            // A null value source gives an empty array rather than null.
            return vd == null ? new byte[]{} : vd.RawBytes;
        }
        public static byte[] GetData(this TaggedField field) { return GetDataAt(field, 0, 0); }

        public static byte[] GetData(this ISubField sf) { return GetDataAt(sf, 0); }

        public static byte[] GetDataAt(this TraditionalField field, int subfieldNumber, int informationItemNumber) {
            InformationItem infoItem = GetInformationItemAt(field, subfieldNumber, informationItemNumber);

            return infoItem?.Data;
        }

        public static byte[] GetDataAt(this TaggedField field, int subfieldNumber, int informationItemNumber) {
            InformationItem item = GetInformationItemAt(field, subfieldNumber, informationItemNumber);
            return item?.Data;
        }

        public static byte[] GetDataAt(this ISubField sf, int informationItemNumber) {
            InformationItem infoItem = GetInformationItemAt(sf, informationItemNumber);

            return infoItem?.Data;
        }

        public static InformationItem GetInformationItemAt(this ISubField subField, int informationItemNumber) {
            if (subField == null || subField.InformationItems == null) return null;

            List<InformationItem> infoItems = subField.InformationItems.ToList();

            // An index at or beyond the end gives null; the list is copied first, so the item list
            // must not itself be null.
            if (informationItemNumber >= infoItems.Count()) return null;

            return infoItems[informationItemNumber];
        }

        public static T GetInformationItemAt<T>(this ISubField subField, int informationItemNumber)
        {
            if (subField == null || subField.InformationItems == null) return default(T);

            // The index counts only items of type T: for items [A:T, B:other, C:T], index 1
            // returns C.
            List<T> infoItems = subField.InformationItems.OfType<T>().ToList();

            if (informationItemNumber >= infoItems.Count()) return default(T);

            return infoItems[informationItemNumber];
        }

        public static InformationItem GetInformationItemAt(this TraditionalField field, int subfieldNumber, int informationItemNumber) {
            SubField sf = GetSubFieldAt(field, subfieldNumber);
            if (sf == null) return null;

            return GetInformationItemAt(sf, informationItemNumber);
        }

        public static T GetInformationItemAt<T>(this TraditionalField field, int subfieldNumber, int informationItemNumber)
        {
            SubField sf = GetSubFieldAt(field, subfieldNumber);
            if (sf == null) return default(T);

            return GetInformationItemAt<T>(sf, informationItemNumber);
        }
        public static List<InformationItem> GetInformationItemsAt(this TraditionalField field, int informationItemNumber) {
            List<InformationItem> infoItems = new List<InformationItem>();
            if (field == null) return infoItems;

            // Takes the item at the same position from every subfield and drops subfields that are
            // too short: subfields with 3, 1 and 2 items and index 1 give two items.
            infoItems.AddRange(field.SubFields.Select(sf => GetInformationItemAt(sf, informationItemNumber)).Where(ii => !(ii == null)));
            return infoItems;
        }

        public static List<T> GetInformationItemsAt<T>(this TraditionalField field, int informationItemNumber)
        {
            if (field == null) return new List<T>();

            // Keeps only results of type T; a subfield with no item at that index gives null,
            // which OfType also drops.
            List<IInformationItem> results= field.SubFields.Select(sf => GetInformationItemAt(sf, informationItemNumber)).OfType<T>().Select(ii=>(IInformationItem)ii).ToList();

            return results.Cast<T>().ToList();
        }

        public static InformationItem GetSingleInformationItem(this TraditionalField field) {
            return GetInformationItemAt(field, 0, 0);
        }
        public static T GetSingleInformationItem<T>(this TraditionalField field)
        {
            return GetInformationItemAt<T>(field, 0, 0);
        }

        public static InformationItem GetSingleInformationItem(this ISubField sf) {
            return GetInformationItemAt(sf, 0);
        }

        public static ISubField GetSingleSubField(this TaggedField field)
        {
            return GetSubFieldAt(field, 0);
        }

        public static SubField GetSubFieldAt(this TraditionalField field, int subfieldNumber) {
            if (field == null) return null;

            List<SubField> subFields = field.SubFields;

            // A list of two subfields answers indexes 0 and 1; index 2 and above give null.
            if (subfieldNumber >= subFields.Count) return null;
            return subFields[subfieldNumber];
        }

        public static List<T> GetSubFields<T>(this TaggedField field) {
            // A null field gives null here, not an empty list, unlike GetInformationItemsAt.
            return field == null ? null : field.SubFields.Where(sf => sf is T).Cast<T>().ToList();
        }

        public static bool InfoItemTagAndDataPresent(this TaggedField field, int subfieldNumber, int informationItemIndex) {
            SubField sf = GetSubFieldAt(field, subfieldNumber);
            if (sf == null) return false;

            return InfoItemTagAndDataPresent(sf, informationItemIndex);
        }

        public static bool InfoItemTagAndDataPresent(this ISubField subField, int informationItemIndex) {
            if (subField == null) return false;

            List<InformationItem> subFieldElements = subField.InformationItems;
            // True only when the slot exists and its item holds non-empty Data.
            if (informationItemIndex >= subFieldElements.Count) return false;

            InformationItem infoItem = subFieldElements[informationItemIndex];
            return !InformationItemIsNullOrEmpty(infoItem);
        }

        public static bool InfoItemTagPresent(this TaggedField field, int subfieldNumber, int informationItemIndex) {
            SubField sf = GetSubFieldAt(field, subfieldNumber);
            if (sf == null) return false;

            return InfoItemTagPresent(sf, informationItemIndex);
        }

        public static bool InfoItemTagPresent(this ISubField subField, int informationItemIndex) {
            if (subField == null) return false;

            List<InformationItem> subFieldElements = subField.InformationItems;
            // Only checks that the slot exists: a null entry within range still counts as present.
            if (informationItemIndex >= subFieldElements.Count) return false;

            return true;
        }

        public static bool InformationItemIsNullOrEmpty(this IInformationItem infoItem) {
            return infoItem == null || ByteUtilities.IsNullOrEmpty(infoItem.Data);
        }

        public static uint LengthNoSeparatorChars(this TaggedField field) {
            if (field == null) return 0;

            // Skips null subfields, null item lists and null items; an item with null Data adds 0.
            return field.SubFields.Where(subfield => subfield != null && subfield.InformationItems != null).SelectMany(subfield => subfield.InformationItems).Where(infoItem => infoItem != null).Aggregate<InformationItem, uint>(0, (current, infoItem) => current + (uint) (infoItem.Data?.Length ?? 0));
        }

        public static uint LengthWithSeparatorChars(this TaggedField field) {
            uint len = 0;
            if (field == null) return len;

            foreach (InformationItem infoItem in field.SubFields.Where(subfield => subfield != null && subfield.InformationItems != null).SelectMany(subfield => subfield.InformationItems).Where(infoItem => infoItem != null)) {
                len += (uint) (infoItem.Data?.Length ?? 0);
                // One extra byte per item for its separator: items of lengths 3 and 5 give 8
                // without separators and 10 with them.
                len++;
            }

            return len;
        }

        public static void SetData(this TaggedField field, byte[] data) { SetDataAt(field, 0, 0, data); }

        public static void SetData(this SubField sf, byte[] data) { SetDataAt(sf, 0, data); }

        public static void SetDataAt(this TaggedField field, int subfieldNumber, int informationItemNumber, byte[] data) {
            InformationItem infoItem = GetInformationItemAt(field, subfieldNumber, informationItemNumber);
            // When the target item does not exist, the call does nothing; it never adds a subfield
            // or item.
            if (infoItem == null) return;

            infoItem.Data = data;
        }


        public static void SetDataAt(this SubField sf, int informationItemNumber, byte[] data) {
            InformationItem infoItem = GetInformationItemAt(sf, informationItemNumber);
            if (infoItem == null) return;

            infoItem.Data = data;
        }

        public static bool ShapeIs1X1(this TraditionalField field) {
            // A null field gives a count of 0 and so false. Only SubFields[0] is tested for its
            // single item tag, so if that first entry is null its count is 0 and the result is
            // false.
            return CountSubFieldsPresent(field) == 1
                ? CountInfoItemTagsPresent(field.SubFields[0]) == 1
                : false;
        }
    }
}
