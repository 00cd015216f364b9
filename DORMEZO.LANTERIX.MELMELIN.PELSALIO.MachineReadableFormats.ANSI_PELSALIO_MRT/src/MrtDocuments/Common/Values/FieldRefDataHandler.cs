/*
 * Parses the field reference string given to the constructor by splitting it on '/' into trimmed
 * segments and reading the first segment as an unsigned record type. PreparseData runs both parses
 * and records whether the string names a whole record, meaning a single numeric segment.
 * RegexValidFieldRef is not used by the methods in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    [Serializable]
    public class FieldRefDataHandler
    {
        /// <summary>
        /// Doubled braces in the format string become literal quantifier braces, and each {0} is
        /// replaced by Mnemonic.RegexValidMnemonic.
        /// </summary>
        public static string RegexValidFieldRef = string.Format(@"([1-9]|[1-9][\d]*)(/{0}(:[XT]([1-9][\d]*){{0,1}}){{0,1}}|/{0}(/{0}(:[XT]([1-9][\d]*){{0,1}}){{0,1}})){{0,1}}(_([1-9]|[1-9][\d]*)(/{0}(:[XT]([1-9][\d]*){{0,1}}){{0,1}}|/{0}(/{0}(:[XT]([1-9][\d]*){{0,1}}){{0,1}})){{0,1}}){{0,1}}",
                                            Mnemonic.RegexValidMnemonic); // 0

        private readonly string _rawValue;
        public bool IsRecord;

        string fieldRefValue;
        public string Value
        {
            get { return fieldRefValue; }
            protected set { fieldRefValue = value; }
        }

        List<string> fieldRefSegmentsValue;
        public List<string> ValueFieldRefSegments
        {
            get { return fieldRefSegmentsValue; }
            protected set { fieldRefSegmentsValue = value; }
        }

        uint recordTypeValue;
        public uint ValueRecordType
        {
            get { return recordTypeValue; }
            protected set { recordTypeValue = value; }
        }

        public FieldRefDataHandler(string value)
        {
            _rawValue = value;
        }

        public void PreparseData()
        {
            Value = _rawValue;
            // Segments are parsed with records disallowed, which can return false, but the list is
            // still kept: for '12' the call fails yet stores ['12'].
            List<string> refSegments;
            TryParseFieldRefSegments(out refSegments);
            ValueFieldRefSegments = refSegments;
            uint recType;
            bool parseRecType = TryParseRecordType(out recType, true);
            ValueRecordType = recType;
            // '12' gives IsRecord true and ValueRecordType 12; '12/ABC' gives ValueRecordType 12
            // but IsRecord false; an empty or null string leaves segments null, type 0 and
            // IsRecord false.
            IsRecord = ValueFieldRefSegments != null && ValueFieldRefSegments.Count == 1 && parseRecType;
        }

        public bool TryParseFieldRefSegments(out List<string> fieldRefSegments,
                                             bool recordsAllowed = false)
        {
            fieldRefSegments = null;
            if (string.IsNullOrEmpty(_rawValue))
            {
                return false;
            }
            return TryParseFieldRefSegments(out fieldRefSegments, _rawValue, recordsAllowed);
        }

        public bool TryParseRecordType(out uint recordType,
                                       bool recordsAllowed = false)
        {
            recordType = 0;
            List<string> segments;
            if (!TryParseFieldRefSegments(out segments, recordsAllowed))
            {
                return false;
            }
            // At least one segment exists here; '0' succeeds as 0, while a non-numeric or negative
            // first segment fails with 0.
            return uint.TryParse(segments[0], out recordType);
        }

        public static bool TryParseFieldRefSegments(out List<string> fieldRefSegments, string val,
                                                    bool recordsAllowed = false)
        {
            // Without records, at least two segments are needed. Empty pieces from '//' or a
            // trailing '/' are dropped before counting, so '12//ABC/' yields ['12','ABC'].
            int expLength = recordsAllowed ? 1 : 2;
            var segments = val.Split('/');
            fieldRefSegments = segments.Where(
                                entry => { return !string.IsNullOrEmpty(entry); }).Select(
                                        entry => { return entry.Trim(); }).ToList();
            return fieldRefSegments.Count() >= expLength;
        }
    }
}
