/*
 * Models one tagged field of a record and turns it into text reports or bytes. The field holds its
 * record type, field number, subfields and its own validation results. OverallResult combines the
 * field's own results with each subfield's outcome. ToString and ToStringErrorsOnly build the same
 * report layout, but the second lists only error and warning results. Write serializes the record
 * type, raw field number and every information item with separator bytes. Subclasses can override
 * ProperShape, Test and Write, and can call TestInfoItems to run each item's own test.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged
{
    /// <summary>
    /// Registers the subfield types with XmlSerializer so it can write and read them when they
    /// appear through Field's members.
    /// </summary>
    [XmlInclude(typeof(SubField))]
    [XmlInclude(typeof(BinarySubField))]
    public class Field : IField
    {
        #region Constructors
        /// <summary>
        /// Starts every list empty so that OverallResult, ToString and Write can enumerate them
        /// without null checks; RecordType and FieldNumber stay 0.
        /// </summary>
        public Field()
        {
            Name = "Base Field";
            FieldNumberRaw = new List<byte>();
            Results = new List<Result>();
            SubFields = new List<SubField>();
            Abbreviation = "UNK";
        }

        public Field(SubField sf)
        {
            Name = "Base Field";
            FieldNumberRaw = new List<byte>();
            Results = new List<Result>();
            SubFields = new List<SubField>();

            SubFields.Add(sf);
            Abbreviation = "UNK";
        }

        /// <summary>
        /// AddRange copies the entries into the field's own list, so later adds or removes on
        /// sfList do not change this field, though the SubField objects themselves are shared.
        /// </summary>
        public Field(List<SubField> sfList)
        {
            Name = "Base Field";
            FieldNumberRaw = new List<byte>();
            Results = new List<Result>();
            SubFields = new List<SubField>();

            SubFields.AddRange(sfList);
            Abbreviation = "UNK";
        }

        /// <summary>
        /// Lists are assigned by reference, so the new field shares SubFields, Results and
        /// FieldNumberRaw with baseField, and the empty lists created first are replaced.
        /// </summary>
        public Field(IField baseField)
        {
            SubFields = new List<SubField>();
            Results = new List<Result>();

            RecordType = baseField.RecordType;
            FieldNumber = baseField.FieldNumber;
            FieldNumberRaw = baseField.FieldNumberRaw;
            SubFields = baseField.SubFields;
            Results = baseField.Results;
            LengthAllTags = baseField.LengthAllTags;
            Abbreviation = baseField.Abbreviation;
        }
        #endregion

        public string Abbreviation { get; set; }
        public eCondition Condition { get; set; }
        public eFieldStructure Structure { get; set; }
        public uint FieldNumber { get; set; }
        public List<byte> FieldNumberRaw { get; set; }

        /// <summary>
        /// Computed from the current subfields on every read; the setter discards any assigned
        /// value.
        /// </summary>
        public uint Length
        {
            get { return SubFieldUtilities.LengthNoSeparatorChars(this); }
            set { }
        }

        public uint LengthAllTags { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Fails when any field-level result is an Error or Warning, or when any subfield fails;
        /// with no results and no subfields it passes. The setter discards assigned values.
        /// </summary>
        public eOverallResult OverallResult
        {
            get
            {
                if (Results.Any(result => result.Results == eResult.Error ||
                                          result.Results == eResult.Warning))
                {
                    return eOverallResult.Fail;
                }
                if (SubFields.Any(subfld => subfld.OverallResult == eOverallResult.Fail)) return eOverallResult.Fail;
                return eOverallResult.Pass;
            }
            set { }
        }

        /// <summary>
        /// Base fields never report a proper shape; subclasses override this to check their own
        /// layout.
        /// </summary>
        public virtual bool ProperShape
        {
            get { return false; }
            set { }
        }

        public uint RecordType { get; set; }
        public List<Result> Results { get; set; }
        public List<SubField> SubFields { get; set; }

        [XmlIgnore]
        public IEnumerable<InformationItem> InformationItems
        {
            // The items of each subfield in turn, for the editor's item rows.
            get { return SubFields.SelectMany(subField => subField.InformationItems); }
        }

        public string Title
        {
            // The 000 format pads the field number to three digits, so record type 2, field 5 with
            // the default name and abbreviation gives "2.005: Base Field (UNK)".
            get { return string.Format("{0}.{1:000}: {2} ({3})", RecordType, FieldNumber, Name, Abbreviation); }
            set { }
        }

        /// <summary>
        /// No checks at the base level; subclasses override this with their own validation.
        /// </summary>
        public virtual void Test()
        {
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Title);
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine("Data:");

            // Field number 999 prints the single word Image instead of dumping its subfields.
            if (FieldNumber != 999)
            {
                foreach (SubField subField in SubFields)
                {
                    sb.Append(StringMarkup.Tab);
                    sb.AppendLine(subField.ToString());
                }
            }
            else
            {
                sb.Append(StringMarkup.Tab);
                sb.AppendLine("Image");
            }

            sb.AppendLine();
            sb.AppendLine(string.Format("Field Level Results ({0}):", Results.Count));

            foreach (Result result in Results)
            {
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("• {0}", result));
            }
            sb.AppendLine(StringMarkup.SoftBreak);
            return sb.ToString();
        }

        public virtual string ToStringErrorsOnly()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Title);
            sb.AppendLine(StringMarkup.SoftBreak);
            sb.AppendLine("Data:");

            if (FieldNumber != 999)
            {
                foreach (SubField subField in SubFields)
                {
                    sb.Append(StringMarkup.Tab);
                    sb.AppendLine(subField.ToStringErrorsOnly());
                }
            }
            else
            {
                sb.Append(StringMarkup.Tab);
                sb.AppendLine("Image");
            }

            sb.AppendLine();
            // The count covers all results, even though only errors and warnings are listed below
            // it.
            sb.AppendLine(string.Format("Field Level Results ({0}):", Results.Count));

            // Only show the caution and error results.
            foreach (Result result in
                Results.Where(
                    result => (result.Results == eResult.Error) ||
                              (result.Results == eResult.Warning)))
            {
                sb.Append(StringMarkup.Tab);
                sb.AppendLine(string.Format("• {0}", result));
            }
            sb.AppendLine(StringMarkup.SoftBreak);
            return sb.ToString();
        }

        /// <summary>
        /// Each item is followed by US, each subfield's final US becomes RS, and the field's final
        /// RS becomes GS. For example, items A and B in one subfield and C in another give "2.005:"
        /// A US B RS C GS. This expects at least one subfield, each with at least one item;
        /// otherwise the removals take off an earlier byte.
        /// </summary>
        public virtual List<byte> Write()
        {
            List<byte> bytes = new List<byte>();

            bytes.AddRange(Ascii.DigitsInNumberToAsciiBytes(RecordType));
            bytes.Add(0x2E); // rt.
            bytes.AddRange(FieldNumberRaw); // rt.fd
            bytes.Add(Constants.COLON); // rt.fd:

            foreach (SubField subField in SubFields)
            {
                foreach (InformationItem informationItem in subField.InformationItems)
                {
                    bytes.AddRange(informationItem.Data);
                    bytes.Add(Constants.US);
                }
                // Replaces the separator after the subfield's last item with the subfield
                // terminator.
                bytes.RemoveAt(bytes.Count - 1);
                bytes.Add(Constants.RS);
            }

            // Replaces the last subfield terminator with the field terminator.
            bytes.RemoveAt(bytes.Count - 1);
            bytes.Add(Constants.GS);

            return bytes;
        }

        /// <summary>
        /// Runs every information item's own test in subfield order, for use by subclass Test
        /// overrides.
        /// </summary>
        protected void TestInfoItems()
        {
            foreach (SubField subField in SubFields)
            {
                foreach (InformationItem informationItem in subField.InformationItems)
                {
                    informationItem.Test();
                }
            }
        }
    }
}
