/*
 * Models tagged record type 98 and its 2013 variant, mapping raw tagged fields to typed fields and
 * running record-level conformance checks whose outcomes go into Results. Refine picks a field
 * class by field number and turns any field that is either unmapped or tagged with another record
 * type into an InvalidFormat listing the reasons. Test runs the base checks, then the overridable
 * steps FieldsNotPresent, MandatoryFields and FieldOccurrences in that order, then fixed checks on
 * fields 1, 2, 995, 997, 999 and the 900/901 pairing. The 2013 subclass changes only the field-1
 * description, empties the first two steps and adds a detailed occurrence check.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type98
{
    /// <remarks/>
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    [XmlInclude(typeof(Info_98_005_DFT_2011))]
    [XmlInclude(typeof(Info_XX_001_LEN_2011))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_98_003_DFO_2011))]
    [XmlInclude(typeof(Field_98_900_An2011))]
    [XmlInclude(typeof(Field_98_006_An2011))]
    [XmlInclude(typeof(Info_98_901_ARN_2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Reserved))]
    public class Type98 : TaggedRecord
    {
        /// <remarks/>
        public const int RecordTypeNumber = 98;

        /// <remarks/>
        public Type98()
        {
            // Sets the record's fixed label and type number; the byte-array constructor chains
            // here, so every instance starts with both set.
            Description = "Information assurance";

            RecordType = RecordTypeNumber;
        }

        /// <remarks/>
        public Type98(byte[] input)
            : this()
        {
            // The parameterless constructor has already run, so the bytes are attached to a record
            // that already carries its type number and description.
            Data = input;
        }

        /// <remarks/>
        public override TaggedField Refine(TaggedField field)
        {
            // A field that is already an InvalidFormat is returned as is, so the reasons it
            // carries are neither replaced nor checked again.
            if (field is InvalidFormat)
            {
                return field;
            }

            // Stays null when the number falls in no branch below, for example 0 or 1000, which
            // later yields FieldNumberUndefined.
            TaggedField retField = null;

            // Fields 1 to 5, 901 and 993 become ValueTaggedField wrappers with a value
            // description, 6 and 900 get their own field classes, 7 to 199, 902 to 992 and 994 to
            // 999 become Reserved, and 200 to 899 user-defined.
            if (field.FieldNumber == 1)
            {
                retField = new ValueTaggedField(field, new Info_XX_001_LEN_2011());
            }
            else if (field.FieldNumber == 2)
            {
                // The descriptions for fields 2, 4 and 993 are given the record type number; those
                // for 3, 5 and 901 are built without it.
                retField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 3)
            {
                retField = new ValueTaggedField(field, new Info_98_003_DFO_2011());
            }
            else if (field.FieldNumber == 4)
            {
                retField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 5)
            {
                retField = new ValueTaggedField(field, new Info_98_005_DFT_2011());
            }
            else if (field.FieldNumber == 6)
            {
                retField = new Field_98_006_An2011(field);
            }
            else if (field.FieldNumber >= 7 && field.FieldNumber <= 199)
            {
                // Reserved
                retField = new Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 899)
            {
                // User-defined
                retField = new UserDefinedTaggedField(field);
            }
            else if (field.FieldNumber == 900)
            {
                retField = new Field_98_900_An2011(field);
            }
            else if (field.FieldNumber == 901)
            {
                retField = new ValueTaggedField(field, new Info_98_901_ARN_2011());
            }
            else if (field.FieldNumber >= 902 && field.FieldNumber <= 992)
            {
                retField = new Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                retField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber >= 994 && field.FieldNumber <= 999)
            {
                retField = new Reserved(field);
            }

            // The record type is compared only after the field-number mapping, so a field can be
            // reported with both faults at once rather than just the first found.
            bool matchingRecordType = field.RecordType == RecordTypeNumber;

            if (retField != null && matchingRecordType)
            {
                return retField;
            }

            // Example: field 1 tagged as type 99 maps but mismatches, giving only
            // RecordTypeUndefined; field 1000 tagged as type 98 gives only FieldNumberUndefined;
            // field 1000 tagged as type 99 gives both.
            InvalidFormat retInvalid = new InvalidFormat(field);

            if (!matchingRecordType)
            {
                retInvalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            }

            if (retField == null)
            {
                retInvalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            }

            return retInvalid;
        }

        /// <remarks/>
        public override void Test()
        {
            // The three virtual steps run between the base checks and the fixed checks below, so a
            // subclass can replace or drop them without changing anything else in this sequence.
            base.Test();

            FieldsNotPresent();

            MandatoryFields();

            FieldOccurrences();

            // This call and Field002Exists are handed the whole record and no return value is used
            // here, unlike the checks passed to Results.Add.
            TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

            // Checks the field found at position 1, and below at position 2, so the order of
            // fields in the record matters, not only their presence.
            Results.Add(TraditionalCts.RecordLevelTester.Field001First(RecordType, GetFieldByPosition(1)));

            TraditionalCts.RecordLevelTester.Field002Exists(this);

            Results.Add(TraditionalCts.RecordLevelTester.Field002Second(RecordType, GetFieldByPosition(2)));

            // Fields 995, 997 and 999 are checked for absence in every version; 996 and 998 are
            // checked in FieldsNotPresent, which the 2013 subclass leaves empty.
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 995, string.Format("Type{0}-Field995NotPresent", RecordType)));

            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, string.Format("Type{0}-Field997NotPresent", RecordType)));

            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 999, string.Format("Type{0}-Field999NotPresent", RecordType)));

            // Runs last, after the occurrence checks, as the only conditional check in the
            // sequence.
            AddTestConditional_98_901();
        }

        /// <remarks/>
        protected virtual void FieldsNotPresent()
        {
            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 996, string.Format("Type{0}-Field996NotPresent", RecordType)));

            Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 998, string.Format("Type{0}-Field998NotPresent", RecordType)));
        }

        /// <remarks/>
        protected virtual void MandatoryFields()
        {
            // The range bounds are the numbers that Refine maps one by one, fields 1 to 6.
            List<uint> mandatoryFields = ListUtilities.GetListFromRange(1, 6);

            TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, mandatoryFields, "");
        }

        /// <remarks/>
        protected virtual void FieldOccurrences()
        {
            List<uint> mandatoryFields = ListUtilities.GetListFromRange(1, 6);
            // The repeatable list repeats the three reserved ranges used in Refine; the
            // user-defined range 200 to 899 is in none of the three lists passed on.
            List<uint> mayBeRepeatedFields = ListUtilities.GetListFromRange(7, 199);
            mayBeRepeatedFields.AddRange(ListUtilities.GetListFromRange(902, 992));
            mayBeRepeatedFields.AddRange(ListUtilities.GetListFromRange(994, 999));
            // Fields 900, 901 and 993 are the ones Refine maps individually outside 1 to 6.
            List<uint> singletonFields = new List<uint> { 900, 901, 993 };

            TraditionalCts.RecordLevelTester.FieldOccurrences(this,
                                                    mayBeRepeatedFields,
                                                    mandatoryFields,
                                                    singletonFields,
                                                    "");
        }

        /// <remarks/>
        protected virtual void AddTestConditional_98_901()
        {
            // Built only to read its FieldNumber and Mnemonic, so the number and tag passed below
            // stay in step with the field-901 description Refine uses; field 900 goes in with the
            // label "ALF" and both trailing flags are false.
            Info_98_901_ARN_2011 field901 = new Info_98_901_ARN_2011();

            TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this,
                                                                            900,
                                                                            "ALF",
                                                                            field901.FieldNumber,
                                                                            field901.Mnemonic,
                                                                            false,
                                                                            false);
        }
    }

    /// <remarks/>
    [XmlInclude(typeof(InvalidFormat))]
    [XmlInclude(typeof(Info_XX_001_LEN_2013))]
    [XmlInclude(typeof(Info_XX_002_IDC_2011))]
    [XmlInclude(typeof(Info_98_003_DFO_2011))]
    [XmlInclude(typeof(Info_XX_004_SRC_2011))]
    [XmlInclude(typeof(Info_98_005_DFT_2011))]
    [XmlInclude(typeof(Field_98_006_An2011))]
    [XmlInclude(typeof(Field_98_900_An2011))]
    [XmlInclude(typeof(Info_98_901_ARN_2011))]
    [XmlInclude(typeof(Info_XX_993_SAN_2011))]
    [XmlInclude(typeof(Reserved))]
    [XmlInclude(typeof(UserDefinedTaggedField))]
    public class Type98_An2013 : Type98
    {
        /// <remarks/>
        public Type98_An2013()
            : base()
        {
        }

        /// <remarks/>
        public Type98_An2013(byte[] input)
            : base(input)
        {
        }

        /// <remarks/>
        public override TaggedField Refine(TaggedField field)
        {
            // Repeats the base mapping instead of calling base.Refine, so a change for any field
            // number other than 1 has to be made in both methods.
            if (field is InvalidFormat)
            {
                return field;
            }

            TaggedField retField = null;

            if (field.FieldNumber == 1)
            {
                // The only difference from the base Refine: field 1 is described with the 2013
                // length description.
                retField = new ValueTaggedField(field, new Info_XX_001_LEN_2013());
            }
            else if (field.FieldNumber == 2)
            {
                retField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 3)
            {
                retField = new ValueTaggedField(field, new Info_98_003_DFO_2011());
            }
            else if (field.FieldNumber == 4)
            {
                retField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber == 5)
            {
                retField = new ValueTaggedField(field, new Info_98_005_DFT_2011());
            }
            else if (field.FieldNumber == 6)
            {
                retField = new Field_98_006_An2011(field);
            }
            else if (field.FieldNumber >= 7 && field.FieldNumber <= 199)
            {
                // Reserved
                retField = new Reserved(field);
            }
            else if (field.FieldNumber >= 200 && field.FieldNumber <= 899)
            {
                // User-defined
                retField = new UserDefinedTaggedField(field);
            }
            else if (field.FieldNumber == 900)
            {
                retField = new Field_98_900_An2011(field);
            }
            else if (field.FieldNumber == 901)
            {
                retField = new ValueTaggedField(field, new Info_98_901_ARN_2011());
            }
            else if (field.FieldNumber >= 902 && field.FieldNumber <= 992)
            {
                retField = new Reserved(field);
            }
            else if (field.FieldNumber == 993)
            {
                retField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
            }
            else if (field.FieldNumber >= 994 && field.FieldNumber <= 999)
            {
                retField = new Reserved(field);
            }

            // The record-type check and the building of the InvalidFormat below work exactly as in
            // the base version.
            bool matchingRecordType = field.RecordType == RecordTypeNumber;

            if (retField != null && matchingRecordType)
            {
                return retField;
            }

            InvalidFormat retInvalid = new InvalidFormat(field);

            if (!matchingRecordType)
            {
                retInvalid.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
            }

            if (retField == null)
            {
                retInvalid.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
            }

            return retInvalid;
        }

        /// <remarks/>
        public override void Test()
        {
            // Runs the whole base sequence; the virtual calls there dispatch to the overrides
            // below, so the 996/998 absence checks and the mandatory-field check are skipped and
            // the occurrence step gains a detailed pass.
            base.Test();
        }

        /// <remarks/>
        protected override void FieldsNotPresent()
        {
        }

        /// <remarks/>
        protected override void MandatoryFields()
        {
        }

        /// <remarks/>
        protected override void FieldOccurrences()
        {
            // The lists are the same as in the base version; they are rebuilt here because both
            // tester calls below need them.
            List<uint> mandatoryFields = ListUtilities.GetListFromRange(1, 6);
            List<uint> mayBeRepeatedFields = ListUtilities.GetListFromRange(7, 199);
            mayBeRepeatedFields.AddRange(ListUtilities.GetListFromRange(902, 992));
            mayBeRepeatedFields.AddRange(ListUtilities.GetListFromRange(994, 999));
            List<uint> singletonFields = new List<uint> { 900, 901, 993 };

            // The simple check runs first, then the detailed one, which takes mandatory, singleton
            // and repeatable lists in that order plus three nulls; the tester is cast to
            // RecordLevelTests_An2013 through object, which throws InvalidCastException at run
            // time if it is of any other type.
            TraditionalCts.RecordLevelTester.FieldOccurrences(this,
                                                    mayBeRepeatedFields,
                                                    mandatoryFields,
                                                    singletonFields,
                                                    "");

            ((RecordLevelTests_An2013)(object)TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed(this,
                                                       mandatoryFields,
                                                       singletonFields,
                                                       mayBeRepeatedFields,
                                                       null,
                                                       null,
                                                       null,
                                                       "");
        }
    }
}
