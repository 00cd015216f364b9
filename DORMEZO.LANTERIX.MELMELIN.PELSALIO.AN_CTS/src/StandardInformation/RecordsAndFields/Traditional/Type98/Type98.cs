/*
 * Describes the type-98 record, whose Refine turns each generic tagged field into a typed field
 * chosen by field number. Test runs the base record test, then the protected virtual steps for
 * absent, mandatory and field-occurrence checks, then the length check, the 995/997/999 absence
 * checks and the 900/901 conditional check. Subclasses can change one step by overriding it while
 * keeping the rest of the sequence.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98
{
	/// <summary>
	/// Information assurance
	/// </summary>
	[XmlInclude(typeof(Info_98_003_DFO_2011))]
	[XmlInclude(typeof(UserDefinedTaggedField))]
	[XmlInclude(typeof(Info_XX_001_LEN_2011))]
	[XmlInclude(typeof(Info_XX_002_IDC_2011))]
	[XmlInclude(typeof(Info_XX_004_SRC_2011))]
	[XmlInclude(typeof(Info_98_005_DFT_2011))]
	[XmlInclude(typeof(Field_98_006_An2011))]
	[XmlInclude(typeof(Field_98_900_An2011))]
	[XmlInclude(typeof(Info_98_901_ARN_2011))]
	[XmlInclude(typeof(Info_XX_993_SAN_2011))]
	[XmlInclude(typeof(Reserved))]
	public class Type98 : TaggedRecord
	{
		public Type98()
		{
			Description = "Information assurance";
			// Both the record type and its number are set to 98; the number is later passed into
			// the descriptions for fields 2, 4 and 993.
			RecordType = RecordTypeNumber = 98;
		}

		/// <summary>
		/// Chaining to this() sets the description and type number before the raw bytes are stored.
		/// </summary>
		public Type98(byte[] input) : this()
		{
			Data = input;
		}

		public override TaggedField Refine(TaggedField field)
		{
			// A null input still yields an object, built without a source field.
			if (field == null) return new UndefinedTaggedField();

			TaggedField taggedField;

			// Ranges are checked in order and leave no gap from 1 to 999: field 250 becomes a
			// UserDefinedTaggedField, 950 a Reserved field, and 1000 or 0 an UndefinedTaggedField.
			if (field.FieldNumber == 1)
				taggedField = new ValueTaggedField(field, new Info_XX_001_LEN_2011());
			else if (field.FieldNumber == 2)
				taggedField = new ValueTaggedField(field, new Info_XX_002_IDC_2011(RecordTypeNumber));
			else if (field.FieldNumber == 3)
				taggedField = new ValueTaggedField(field, new Info_98_003_DFO_2011());
			else if (field.FieldNumber == 4)
				taggedField = new ValueTaggedField(field, new Info_XX_004_SRC_2011(RecordTypeNumber));
			else if (field.FieldNumber == 5)
				taggedField = new ValueTaggedField(field, new Info_98_005_DFT_2011());
			else if (field.FieldNumber == 6)
				taggedField = new Field_98_006_An2011(field);
			else if (field.FieldNumber >= 7 && field.FieldNumber <= 199)
				taggedField = new Reserved(field);
			else if (field.FieldNumber >= 200 && field.FieldNumber <= 899)
				taggedField = new UserDefinedTaggedField(field);
			else if (field.FieldNumber == 900)
				taggedField = new Field_98_900_An2011(field);
			else if (field.FieldNumber == 901)
				taggedField = new ValueTaggedField(field, new Info_98_901_ARN_2011());
			else if (field.FieldNumber >= 902 && field.FieldNumber <= 992)
				taggedField = new Reserved(field);
			else if (field.FieldNumber == 993)
				taggedField = new ValueTaggedField(field, new Info_XX_993_SAN_2011(RecordTypeNumber));
			else if (field.FieldNumber >= 994 && field.FieldNumber <= 999)
				taggedField = new Reserved(field);
			else
				taggedField = new UndefinedTaggedField(field);

			return taggedField;
		}

		public override void Test()
		{
			base.Test();

			// Each of these three steps is virtual, so a subclass override can replace or empty
			// one without touching the checks that follow.
			FieldsNotPresent();
			MandatoryFields();
			FieldOccurrences();

			// Adds the result named Field001EqualsRecordLength, comparing field 1 against the
			// record's length.
			TraditionalCts.RecordLevelTester.AddTestTaggedRecordHeaderEqLength(this, "Field001EqualsRecordLength");

			// Fields 995, 997 and 999 are checked here, not in FieldsNotPresent, so these three
			// checks still apply when a subclass overrides it to do nothing.
			Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 995, string.Format("Type{0}-Field995NotPresent", RecordType)));
			Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 997, string.Format("Type{0}-Field997NotPresent", RecordType)));
			Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 999, string.Format("Type{0}-Field999NotPresent", RecordType)));
		// Runs last, after every fixed presence and absence check.
		AddTestConditional_98_901();

		}
		protected virtual void AddTestConditional_98_901()
			{
			Info_98_901_ARN_2011 i = new Info_98_901_ARN_2011();
			// Field 901's number and mnemonic come from a new ARN description object, and are tied
			// to field 900 with mnemonic ALF.
			TraditionalCts.RecordLevelTester.AddTestConditionalFieldPresent(this, 900, "ALF", i.FieldNumber, i.Mnemonic);
			}
		protected virtual void FieldOccurrences()
		{
			// u holds 1 through 6, n the reserved ranges 7–199, 902–992 and 994–999, and m the
			// fields 900, 901 and 993. The user-defined fields 200–899 appear in none of the
			// lists.
			List<uint> u = ListUtilities.GetListFromRange(1, 6);

			List<uint> n = ListUtilities.GetListFromRange(7, 199);
			n.AddRange(ListUtilities.GetListFromRange(902, 992));
			n.AddRange(ListUtilities.GetListFromRange(994, 999));
			List<uint> m = new List<uint> { 900, 901, 993 };  // IMPORTANT:  998 is NOT optional for Type-98 records.

			TraditionalCts.RecordLevelTester.FieldOccurrences(this, n, u, m, string.Empty);
		}

		/// <summary>
		/// Fields 996 and 998 must be absent from this record type, each adding its own named
		/// result; Test checks 995, 997 and 999.
		/// </summary>
		protected virtual void FieldsNotPresent()
		{
			Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 996, string.Format("Type{0}-Field996NotPresent", RecordType)));
			Results.Add(TraditionalCts.RecordLevelTester.CommonFieldNotPresent(TaggedFields, 998, string.Format("Type{0}-Field998NotPresent", RecordType)));
		}

		/// <summary>
		/// Uses the same 1–6 range as FieldOccurrences, matching the fields Refine maps one by one
		/// at the start of its chain.
		/// </summary>
		protected virtual void MandatoryFields()
		{
			List<uint> u = ListUtilities.GetListFromRange(1, 6);

			TraditionalCts.RecordLevelTester.MandatoryFieldsPresent(this, u, string.Empty);
		}
	}
}
