/*
 * Represents a type 98 record. Parse runs a tagged-field parser over the raw Data and turns each
 * field into its specialized class by field number. A field becomes an InvalidFormat when its
 * number is unmapped or its record type is not 98. Test first runs every field's own Test, then
 * adds record-level results for header length, the positions of fields 1 and 2, the presence of
 * field 2, and the absence of fields 995, 997 and 999. The XmlInclude attributes list the
 * specialized field classes so XmlSerializer can recognize them inside Fields.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type04;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98
{
	/// <summary>Information Assurance Record. A record passed between transaction parties as part of a secure tranasaction</summary>
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_900))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.Reserved))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_006))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields.UserDefined))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_901))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_993))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_001))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_004))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_005))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_002))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type98.Fields.Field_98_003))]
	public class Type98 : Record
	{
		#region ------ CONSTANTS ------
		/// <summary>
		/// Serves both as this record's RecordType and as the record type every parsed field must
		/// carry.
		/// </summary>
		public const int RecordTypeNumber = 98;
		#endregion

		#region ------ CONSTRUCOTRS ------
		public Type98()
		{
			Description = "Information assurance";
			RecordType = RecordTypeNumber;
		}

		/// <summary>
		/// Stores the bytes only. Fields stay empty until Parse runs.
		/// </summary>
		public Type98(byte[] input)
			: this()
		{
			Data = input;
		}
		#endregion

		#region ------ METHODS ------

		/// <summary>
		/// Fields are appended in parser order without clearing the list, so a second Parse call
		/// adds every field again.
		/// </summary>
		public override void Parse()
		{
			TaggedFieldParser parser = new TaggedFieldParser(Data);
			while (parser.CanParse())
				Fields.Add(GetSpecializedField(parser.GetField()));
		}

		private static Field GetSpecializedField(Field field)
		{
			// If the field is invalid, then simply return the INVALID field
			if (field is InvalidFormat)
				return field;

			// Create a temporary field to store the specalized field...
			Field _field = null;

			// Mapping: 1–6, 900, 901 and 993 get their own classes. 7–199, 902–992 and 994–999
			// become Reserved, and 200–899 become UserDefined. Any other number, such as 0 or
			// 1000, leaves _field null.
			if (field.FieldNumber == 1)
				_field = new Field_98_001(field);
			else if (field.FieldNumber == 2)
				_field = new Field_98_002(field);
			else if (field.FieldNumber == 3)
				_field = new Field_98_003(field);
			else if (field.FieldNumber == 4)
				_field = new Field_98_004(field);
			else if (field.FieldNumber == 5)
				_field = new Field_98_005(field);
			else if (field.FieldNumber == 6)
				_field = new Field_98_006(field);
			else if (field.FieldNumber >= 7 && field.FieldNumber <= 199)
				_field = new Reserved(field);
			else if (field.FieldNumber >= 200 && field.FieldNumber <= 899)
				_field = new UserDefined(field);
			else if (field.FieldNumber == 900)
				_field = new Field_98_900(field);
			else if (field.FieldNumber == 901)
				_field = new Field_98_901(field);
			else if (field.FieldNumber >= 902 && field.FieldNumber <= 992)
				_field = new Reserved(field);
			else if (field.FieldNumber == 993)
				_field = new Field_98_993(field);
			else if (field.FieldNumber >= 994 && field.FieldNumber <= 999)
				_field = new Reserved(field);

			// Checks to see that the field numbers are correct for the record type and that the record type is correct too
			bool rc = field.RecordType == RecordTypeNumber;

			// If the field is AOK, then return it.
			if (_field != null && rc) return _field;

			// Else, kick out an invalid format
			InvalidFormat invalidFormat = new InvalidFormat(field);
			// A mapped number does not rescue a field from another record type: with rc false the
			// InvalidFormat is still returned. A type 2 field numbered 1000 is flagged both
			// RecordTypeUndefined and FieldNumberUndefined.
			if (!rc) invalidFormat.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
			if (_field == null)
				invalidFormat.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
			// The InvalidFormat wraps the original parsed field, not the specialized copy.
			return invalidFormat;
		}

		public override void Test()
		{
			// Each field runs its own Test before any record-level result is added.
			base.Test();
			foreach (Field field in Fields)
				field.Test();
			Results.Add(RecordLevelTests.TaggedRecordHeaderEqLength(this));
			// The checks receive whatever fields sit first and second by position. Presence of
			// field 2 is checked separately by Field002Exists.
			Results.Add(RecordLevelTests.Field001First(GetFieldByPosition(1)));
			Results.Add(RecordLevelTests.Field002Exists(this));
			Results.Add(RecordLevelTests.Field002Second(GetFieldByPosition(2)));
			// Each of 995, 997 and 999 gets its own absence result under its own label.
			Results.Add(RecordLevelTests.CommonFieldNotPresent(Fields, 995, "xx.995-RecordTypes"));
			Results.Add(RecordLevelTests.CommonFieldNotPresent(Fields, 997, "xx.997-RecordTypes"));
			Results.Add(RecordLevelTests.CommonFieldNotPresent(Fields, 999, "xx.999-RecordTypes"));
		}
		#endregion
	}
}
