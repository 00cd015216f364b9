using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.InformationItem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
{
    /// <summary>
    /// Stands in for a field whose tag could not be read or does not belong where it was found.
    /// Each entry in InvalidTypes yields one transaction-level error.
    /// </summary>
    public class InvalidFormat : TaggedField
    {
        private const string InvalidFldNum = "???";
        private const string InvalidRecType = "?";
        private List<eInvalidType> invalidTypes;

        /// <summary>
        /// Parameterless form for XmlSerializer. InvalidTypes stays null until assigned, so Title
        /// and Test need it set first.
        /// </summary>
        public InvalidFormat()
        {
        }

        /// <summary>
        /// Wraps the whole unparsed byte run as one subfield holding one information item, with
        /// field number 0 and no raw number bytes.
        /// </summary>
        public InvalidFormat(byte[] dat)
        {
            FieldNumber = 0;
            FieldNumberRaw = new List<byte>();
            ContentDescription = "Invalid Format Field";
            Mnemonic = "IVF";
            CondCode = eCondition.Unknown;
            SubFields.Add(new SubField(new InformationItem(dat)));
            InvalidTypes = new List<eInvalidType>();
        }

        /// <summary>
        /// Keeps the parsed tag and content of baseField; only the labels change.
        /// </summary>
        public InvalidFormat(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Invalid Format Field";
            Mnemonic = "IVF";
            CondCode = eCondition.Unknown;
            InvalidTypes = new List<eInvalidType>();
        }

        public List<eInvalidType> InvalidTypes
        {
            get => invalidTypes;
            set => invalidTypes = value;
        }

        public string Title
        {
            get
            {
                var strRecType = string.Format("{0}", RecordType);
                // Pads to three digits, so field 7 shows as "007".
                var strFldNum = string.Format("{0:000}", FieldNumber);
                // Only the two "Invalid" kinds mask the tag, e.g. "?.???: Invalid Format Field
                // (IVF)"; the undefined kinds keep the real numbers.
                foreach (var invalid in InvalidTypes)
                {
                    switch (invalid)
                    {
                        case eInvalidType.RecordTypeInvalid:
                            strRecType = InvalidRecType;
                            break;
                        case eInvalidType.FieldNumberInvalid:
                            strFldNum = InvalidFldNum;
                            break;
                        case eInvalidType.FieldNumberUndefined:
                            break;
                        case eInvalidType.RecordTypeUndefined:
                            break;
                        default:
                            break;
                    }
                }
                return string.Format("{0}.{1}: {2} ({3})", strRecType, strFldNum, ContentDescription, Mnemonic);
            }
        }

        public override void Test()
        {
            // Duplicate entries produce duplicate results.
            foreach (var type in InvalidTypes)
            {
                switch (type)
                {
                    case eInvalidType.RecordTypeInvalid:
                        Results.Add(new Result(eLevel.L2, "Valid Record Type", eResult.Error,
                            "Record Type Missing Or Invalid"));
                        break;
                    case eInvalidType.FieldNumberInvalid:
                        Results.Add(new Result(eLevel.L2, "Valid Field Number", eResult.Error,
                            "Field Number Missing Or Invalid"));
                        break;
                    case eInvalidType.FieldNumberUndefined:
                        Results.Add(new Result(eLevel.L2, "Valid Field Number", eResult.Error,
                            string.Format("Field Number {0} Undefined In Current Record", FieldNumber)));
                        break;
                    case eInvalidType.RecordTypeUndefined:
                        Results.Add(new Result(eLevel.L2, "Valid Record Type", eResult.Error,
                            string.Format("Record Type {0} Does Not Match Parent Record Type", RecordType)));
                        break;
                    case eInvalidType.MissingFinalFs:
                        Results.Add(new Result(eLevel.L2, "Missing Final FS Separator", eResult.Error, ""));
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
