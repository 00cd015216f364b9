using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities
{
    /// <summary>
    /// Addresses a tagged field by zero-based subfield and information item position. A missing
    /// position (or a null field) yields null, false or 0 and never throws.
    /// </summary>
    public static class SubFieldUtilities
    {
        /// <summary>
        /// Data at position 0.0.
        /// </summary>
        public static byte[] GetData(this IField field)
        {
            return GetDataAt(field, 0, 0);
        }

        public static byte[] GetData(this SubField sf)
        {
            return GetDataAt(sf, 0);
        }

        public static byte[] GetDataAt(this IField field, int subfieldNumber, int informationItemNumber)
        {
            var infoItem = GetInformationItemAt(field, subfieldNumber, informationItemNumber);
            return infoItem == null ? null : infoItem.Data;
        }

        public static byte[] GetDataAt(this SubField sf, int informationItemNumber)
        {
            var infoItem = GetInformationItemAt(sf, informationItemNumber);
            return infoItem == null ? null : infoItem.Data;
        }

        public static InformationItem GetInformationItemAt(this SubField subField, int informationItemNumber)
        {
            if (subField?.InformationItems == null || informationItemNumber >= subField.InformationItems.Count)
            {
                return null;
            }
            return subField.InformationItems[informationItemNumber];
        }

        public static InformationItem GetInformationItemAt(this IField field, int subfieldNumber, int informationItemNumber)
        {
            return GetInformationItemAt(GetSubFieldAt(field, subfieldNumber), informationItemNumber);
        }

        public static InformationItem GetSingleInformationItem(this Field field)
        {
            return GetInformationItemAt(field, 0, 0);
        }

        public static InformationItem GetSingleInformationItem(this SubField sf)
        {
            return GetInformationItemAt(sf, 0);
        }

        public static SubField GetSingleSubField(this Field field)
        {
            return GetSubFieldAt(field, 0);
        }

        public static SubField GetSubFieldAt(this IField field, int subfieldNumber)
        {
            if (field?.SubFields == null || subfieldNumber >= field.SubFields.Count)
            {
                return null;
            }
            return field.SubFields[subfieldNumber];
        }

        public static bool InformationItemIsNullOrEmpty(this IInformationItem infoItem)
        {
            return infoItem == null || infoItem.Data == null || infoItem.Data.Length == 0;
        }

        public static bool InfoItemTagAndDataPresent(this IField field, int subfieldNumber, int informationItemIndex)
        {
            return InfoItemTagAndDataPresent(GetSubFieldAt(field, subfieldNumber), informationItemIndex);
        }

        public static bool InfoItemTagAndDataPresent(this SubField subField, int informationItemIndex)
        {
            return !InformationItemIsNullOrEmpty(GetInformationItemAt(subField, informationItemIndex));
        }

        /// <summary>
        /// Counts item slots, including empty ones; CountInfoItemsPresent counts only items with data.
        /// </summary>
        public static int CountInfoItemTagsPresent(this SubField subfield)
        {
            return subfield == null ? 0 : subfield.InformationItems.Count(ii => ii != null);
        }

        public static int CountSubFieldsPresent(this IField fld)
        {
            return fld == null ? 0 : fld.SubFields.Count(sf => sf != null);
        }

        public static int CountInfoItemsPresent(this SubField subfield)
        {
            return subfield == null ? 0 : subfield.InformationItems.Count(ii => !InformationItemIsNullOrEmpty(ii));
        }

        /// <summary>
        /// Separator bytes and the "type.field:" prefix are not counted.
        /// </summary>
        public static uint LengthNoSeparatorChars(this Field field)
        {
            uint count = 0;
            if (field?.SubFields == null)
            {
                return count;
            }
            foreach (var sf in field.SubFields.Where(sf => sf?.InformationItems != null))
            {
                foreach (var infoItem in sf.InformationItems.Where(ii => ii != null))
                {
                    count += (uint)(infoItem.Data == null ? 0 : infoItem.Data.Length);
                }
            }
            return count;
        }

        /// <summary>
        /// The ASCII number at position 0.0; 0 when absent or not a number.
        /// </summary>
        public static uint NumericValue(this Field field)
        {
            Ascii.ToNumber(GetData(field), out uint value);
            return value;
        }

        public static uint NumericValue(this IInformationItem infoItem)
        {
            Ascii.ToNumber(infoItem?.Data, out uint value);
            return value;
        }
    }
}
