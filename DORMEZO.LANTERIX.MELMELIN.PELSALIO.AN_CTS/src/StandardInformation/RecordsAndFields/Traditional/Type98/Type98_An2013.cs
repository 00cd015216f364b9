/*
 * Turns each raw field of a Type 98 record into a typed field, chosen by its field number, and
 * checks which numbers occur against the record's mandatory, reserved and conditional sets. Refine
 * does the mapping, one branch per number or range. FieldOccurrences hands the same ranges to the
 * record-level testers. If a range changes in Refine, it has to change in FieldOccurrences too, or
 * the tests will judge fields by a different layout than the one used to build them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type98;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using UserDefinedTaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.UserDefinedTaggedField;
using ValueTaggedField = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.ValueTaggedField;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type98
{
	/// <summary>
	/// The XmlInclude list names the concrete field and value-description types that Refine can
	/// produce, so XmlSerializer can write and read them through their base types.
	/// </summary>
	[XmlInclude (typeof (Info_98_901_ARN_2011))]
	[XmlInclude (typeof (UserDefinedTaggedField))]
	[XmlInclude (typeof (Info_XX_001_LEN_2013))]
	[XmlInclude (typeof (Info_XX_002_IDC_2011))]
	[XmlInclude (typeof (Info_98_003_DFO_2011))]
	[XmlInclude (typeof (Info_XX_004_SRC_2011))]
	[XmlInclude (typeof (Info_98_005_DFT_2011))]
	[XmlInclude (typeof (Field_98_006_An2011))]
	[XmlInclude (typeof (Field_98_900_An2011))]
	[XmlInclude (typeof (Info_XX_993_SAN_2011))]
	[XmlInclude (typeof (Classes.Traditional.Reserved))]
	public class Type98_An2013 : Type98
	{
		public Type98_An2013 ()
		{
		}

		/// <summary>
		/// Passes the raw record bytes straight to the Type98 base constructor.
		/// </summary>
		public Type98_An2013 (byte[] input)
			: base (input)
		{
		}

		/// <summary>
		/// Fields 1–5, 901 and 993 become ValueTaggedFields bound to a value description; fields 2,
		/// 4 and 993 also pass the record type number. Fields 6 and 900 get their own field
		/// classes. Example: field 150 becomes Reserved, field 500 becomes UserDefinedTaggedField,
		/// and field 1000 becomes UndefinedTaggedField.
		/// </summary>
		public override TaggedField Refine (TaggedField field)
		{
			// A null input gives an empty UndefinedTaggedField, so callers never get null back.
			if (field == null)
				return new UndefinedTaggedField ();
			TaggedField tf;
			//
			// Mandatory Traditional Fields as Tagged/NonTagged Fields
			//
			if (field.FieldNumber == 1)
			{
				// From 010_TRAD_TOT_MAN_3 - Taken from Type2
				tf = new ValueTaggedField (field, new Info_XX_001_LEN_2013 ());
			}
			else if (field.FieldNumber == 2)
			{
				// From 010_TRAD_TOT_MAN_4 - Taken from Type2
				tf = new ValueTaggedField (field, new Info_XX_002_IDC_2011 (RecordTypeNumber));
			}
			else if (field.FieldNumber == 3)
			{
				// From 010_TRAD_TOT_MAN_15 - Taken from Type1
				tf = new ValueTaggedField (field, new Info_98_003_DFO_2011 ());
			}
			else if (field.FieldNumber == 4)
			{
				// From 010_TRAD_TOT_MAN_16 - Taken from Type2
				tf = new ValueTaggedField (field, new Info_XX_004_SRC_2011 (RecordTypeNumber));
			}
			else if (field.FieldNumber == 5)
			{
				// From 010_TRAD_TOT_MAN_19 - Taken from Type1
				tf = new ValueTaggedField (field, new Info_98_005_DFT_2011 ());
			}
			else if (field.FieldNumber == 6)
			{
				// From 011_TRAD_IMA_MAN_7 - Taken from Type13
				tf = new Field_98_006_An2011 (field);
			}
			else if (field.FieldNumber >= 7 && field.FieldNumber <= 199)
			{
				// From X11_TRAD_IMA_MAN_19 - Taken from Type14
				tf = new Classes.Traditional.Reserved (field);
			}
			else if (field.FieldNumber >= 200 && field.FieldNumber <= 899)
			{
				// User-defined fields
				tf = new UserDefinedTaggedField (field);
			}
			//
			// Conditional Traditional Fields as Tagged/NonTagged Fields
			//
			else if (field.FieldNumber == 900)
			{
				// Field 900 - Taken from Type13
				tf = new Field_98_900_An2011 (field);
			}
			else if (field.FieldNumber == 901)
			{
				// From 010_TRAD_TOT_ALL_7(1) - Taken from Type1
				tf = new ValueTaggedField (field, new Info_98_901_ARN_2011 ());
			}
			else if (field.FieldNumber >= 902 && field.FieldNumber <= 992)
			{
				// From X11_TRAD_IMA_ALL_7(1) - Taken from Type14
				tf = new Classes.Traditional.Reserved (field);
			}
			else if (field.FieldNumber == 993)
			{
				// From X11_TRAD_IMA_ALL_8 - Taken from Type14
				tf = new ValueTaggedField (field, new Info_XX_993_SAN_2011 (RecordTypeNumber));
			}
			else if (field.FieldNumber >= 994 && field.FieldNumber <= 999)
			{
				// From X11_TRAD_IMA_ALL_9(x) - Taken from Type14
				tf = new Classes.Traditional.Reserved (field);
			}
			else
			{
				// Field number 0 and any number above 999 match no branch and land here.
				tf = new UndefinedTaggedField (field);
			}
			return tf;
		}


		public override void Test ()
		{
			base.Test ();
		}

		protected override void FieldOccurrences ()
		{
			// These lists mirror Refine's ranges: 1–6 mandatory, 7–199, 902–992 and 994–999
			// reserved, and 900, 901 and 993 conditional.
			List<uint> listOfMandatoryFields = ListUtilities.GetListFromRange<uint> (1, 6);

			List<uint> listOfReservedFields = ListUtilities.GetListFromRange<uint> (7, 199);
			listOfReservedFields.AddRange (ListUtilities.GetListFromRange<uint> (902, 992));
			listOfReservedFields.AddRange (ListUtilities.GetListFromRange<uint> (994, 999));

			var listOfConditionalFields = new List<uint> { 900, 901, 993 };

			// The two testers take the lists in different orders: reserved, mandatory,
			// conditional, then mandatory, conditional, reserved. The cast assumes
			// RecordLevelTester is a RecordLevelTests_An2013; any other tester type throws
			// InvalidCastException.
			TraditionalCts.RecordLevelTester.FieldOccurrences (this, listOfReservedFields, listOfMandatoryFields, listOfConditionalFields, "");
			((RecordLevelTests_An2013) TraditionalCts.RecordLevelTester).FieldOccurrencesDetailed (this, listOfMandatoryFields, listOfConditionalFields, listOfReservedFields, null, null, null, "");
		}

		protected override void FieldsNotPresent ()
		{
		}

		protected override void MandatoryFields ()
		{
		}

	}
}
