/*
 * Parses a FieldID element value, which names a record (such as 1), a single field (1.001), a
 * field with an information item suffix (5.400-COM:T1) or a range of fields (1.001_1.002).
 * HasValidValue and the static GetType methods check the raw text against RegexValidFieldId and
 * then sort it by its digits and separator characters. PreparseData stores the raw text, its kind
 * and the parsed record type and field numbers in the Value properties. For a range it splits the
 * text on '_' and checks that the two ends agree.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements
{
    [Serializable]
    public class FieldID : MrtElement_Abs
    {
        public enum eFieldIDType
        {
            Invalid = 0,
            Record,
            Field,
            InformationItem,
            HasRange,
        }

        public FieldID(XElement fieldId, bool parseValues = true)
            : base(fieldId, parseValues)
        {
        }

        public override string ExpectedName { get { return ElementName; } }

        public override bool HasValidValue
        {
            get
            {
                String val;
                return GetValueRaw(out val) && FieldIdStringValid(val);
            }
        }

        public string Value { get; protected set; }
        public UInt32 ValueFieldNumber { get; protected set; }
        /// <summary>
        /// The upper bounds are set only when PreparseData parses a range with a second part; other
        /// values fill just ValueRecordType and ValueFieldNumber.
        /// </summary>
        public UInt32? ValueFieldNumberUpper { get; protected set; }
        public UInt32 ValueRecordType { get; protected set; }
        public UInt32? ValueRecordTypeUpper { get; protected set; }
        public eFieldIDType ValueType { get; protected set; }

        /// <summary>
        /// Recomputed from the raw element value on every read, unlike ValueType, which holds the
        /// result that PreparseData stored.
        /// </summary>
        protected eFieldIDType Type { get { return GetType(this); } }

        public static eFieldIDType GetType(FieldID fId)
        {
            String val;
            // Returns Invalid when the element has no raw value or fails the regex check,
            // otherwise classifies the raw string.
            return !fId.GetValueRaw(out val) || !fId.HasValidValue ? eFieldIDType.Invalid : GetType(val);
        }

        public static eFieldIDType GetType(String val)
        {
            if (String.IsNullOrEmpty(val) || !FieldIdStringValid(val))
            { return eFieldIDType.Invalid; }

            // The checks run in order and the first match wins. Text that is all digits and under
            // three characters, such as 12, is a Record. Any '_' makes a range even if a '-'
            // suffix is present. A remaining '-' marks an InformationItem (5.400-COM), and
            // anything else, such as 1.001, is a Field.
            if (val.All(char.IsNumber) && val.Length < 3)
            { return eFieldIDType.Record; }
            if (val.Contains('_'))
            { return eFieldIDType.HasRange; }
            return val.Contains('-') ? eFieldIDType.InformationItem : eFieldIDType.Field;
        }

        public override void PreparseData()
        {
            var vr = GetValueRaw(out var val);

            Value = val;
            ValueType = Type;

            if (ValueType == eFieldIDType.HasRange)
            {
                // For 1.001_1.002 the list is [1.001, 1.002], so the lower end gives record type 1
                // and field 1, and the upper end gives record type 1 and field 2.
                var fidStrParts = GetFieldIdList();
                if (fidStrParts.Count == 0)
                {
                    return;
                }

                TryParseRecordType(fidStrParts[0], out var rt);
                TryParseFieldNumber(fidStrParts[0], out var fn);

                ValueRecordType = rt;
                ValueFieldNumber = fn;

                if (fidStrParts.Count < 2)
                {
                    return;
                }

                TryParseRecordType(fidStrParts[1], out rt);
                TryParseFieldNumber(fidStrParts[1], out fn);

                ValueRecordTypeUpper = rt;
                ValueFieldNumberUpper = fn;

                // A mismatched record type or an upper field number below the lower one is passed
                // to LogOrThrowMrtException, and the parsed values stay as set.
                if (ValueRecordTypeUpper != ValueRecordType)
                {
                    LogOrThrowMrtException(new ElementValueException(this, $"{ExpectedName} range value {val} must have the same record type. Foundvalues {ValueRecordType} and {ValueRecordTypeUpper}."));
                }
                if (ValueFieldNumberUpper < ValueFieldNumber)
                {
                    LogOrThrowMrtException(new ElementValueException(this, $"{ExpectedName} range value {val} must be a valid range. The upper bounds {ValueFieldNumberUpper} is less than the lower bounds {ValueFieldNumber}."));
                }
            }
            else
            {
                // recordsAllowed is true here, so a bare record such as 1 still yields record type
                // 1, while TryParseFieldNumber leaves its field number at 0.
                TryParseRecordType(Value, out var rt, true);
                TryParseFieldNumber(Value, out var fn);
                Value = val;

                ValueRecordType = rt;
                ValueFieldNumber = fn;
            }

            return;
        }

        protected List<String> GetFieldIdList()
        {
            List<String> fieldIdList = new List<string>();
            if (!GetValueRaw(out var val))
            { return fieldIdList; }

            var fidParts = val.Split('_');
            // Empty pieces from a leading, trailing or doubled '_' are dropped, then each
            // remaining piece is trimmed.
            return fidParts.Where(entry => !String.IsNullOrEmpty(entry)).Select(entry => entry.Trim()).ToList();
        }

        protected UInt32 ParseFieldNumber(String val)
        {
            TryParseFieldNumber(val, out var retVal);
            return retVal;
        }

        protected UInt32 ParseRecordType(String val, bool recordsAllowed = false)
        {
            TryParseRecordType(val, out var retVal, recordsAllowed);
            return retVal;
        }

        // Statics
        
        public static String ElementName { get { return "FieldID"; } }
        
        public static bool FieldIdStringValid(String fieldIdValue)
        {
            return fieldIdValue.IsExactMatch(RegexValidFieldId);
        }

        /// <summary>
        /// Retrieve the FieldNumber from a given FieldID. Only works for singular FieldIDs 
        /// (Examples are 1.001 or 5.400-COM:T1) and NOT for ranges or records.
        /// </summary>
        /// <param name="val">The string value to parse.</param>
        /// <param name="fieldNumber">The field number value or 0 if invalid.</param>
        /// <returns>True if a field number was parsed.</returns>
        public static bool TryParseFieldNumber(String val, out UInt32 fieldNumber)
        {
            fieldNumber = 0;
            if (String.IsNullOrEmpty(val))
            { return false; }

            // Splitting on '.', '-' and ':' puts the field number second. 5.400-COM:T1 becomes [5,
            // 400, COM, T1] and yields 400, while 1 has one part and returns false with 0.
            var strList = val.Split('.', '-', ':').Where(entry => !String.IsNullOrEmpty(entry)).Select(entry => entry.Trim()).ToList();
            return strList.Count() >= 2 && UInt32.TryParse(strList[1], out fieldNumber);
        }

        /// <summary>
        /// Retrieve the record type from a given FieldID. Only works for singular FieldIDs 
        /// (Examples are 1.001 or 5.400-COM:T1) and NOT for ranges.
        /// </summary>
        /// <param name="val">The string value to parse.</param>
        /// <param name="recordType">The record type value or 0 if invalid.</param>
        /// <returns>True if a record type was parsed.</returns>
        public static bool TryParseRecordType(String val, out UInt32 recordType, bool recordsAllowed = false)
        {
            recordType = 0;
            if (String.IsNullOrEmpty(val))
            { return false; }

            var strList = val.Split('.').Where(entry => !String.IsNullOrEmpty(entry)).Select(entry => entry.Trim()).ToList();
            // The first part, such as 5 in 5.400, is the record type. A bare record such as 1 has
            // only one part and is accepted only when recordsAllowed is true.
            var valsReq = recordsAllowed ? 1 : 2;
            return strList.Count() >= valsReq && UInt32.TryParse(strList[0], out recordType);
        }

        // Value is 1.001, 1, or range as 1.001_1.002
        public static String RegexValidFieldId = @"(((?!0{1}([^\d]|\b)|0{2})\d{1,2})|((?!0{1}([^\d]|\b)|0{2})\d{1,2})\.((?!0{3}([^\d]|\b)|0{4})\d{3,4})(-[A-Z]+){0,1}(:[XT]([1-9][\d]*){0,1}){0,1}(_((?!0{1}([^\d]|\b)|0{2})\d{1,2})\.((?!0{3}([^\d]|\b)|0{4})\d{3,4})(-[A-Z]+){0,1}(:[XT]([1-9][\d]*){0,1}){0,1}){0,1})";
    }
}
