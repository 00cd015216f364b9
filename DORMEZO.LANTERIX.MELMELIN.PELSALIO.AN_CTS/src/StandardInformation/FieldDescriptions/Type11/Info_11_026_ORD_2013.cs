/*
 * Defines the optional original recording date subfield of field 26 in record type 11. The
 * character format fixes the shape at exactly eight digits. The value is typed as a string and
 * passed to a Complex test instead of a range or member list.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11
{
	/// <summary>
	/// Optional original recording date in field 26.
	/// </summary>
	public class Info_11_026_ORD_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Exactly eight digits, the same shape as TDT. The content goes to Complex, not to
				// a numeric range.
				return new CharacterConstraints(8, 8, new Numeric());
			}
		}
		public override eCondition CondCode
		{
			get
			{
				return eCondition.Optional;
			}
		}
		public override string ContentDescription
		{
			get
			{
				return "Original Recording Date";
			}
		}
		/// <summary>
		/// Field 26, record type 11 and the ORD mnemonic together set this definition apart from
		/// the other field 26 subfields, several of which share its eight- or fourteen-digit shape.
		/// </summary>
		public override uint FieldNumber
		{
			get
			{
				return 26u;
			}
		}
		public override string Mnemonic
		{
			get
			{
				return "ORD";
			}
		}
		public override uint RecordType
		{
			get
			{
				return 11u;
			}
		}
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Like CharFormat, this builds a new constraint object on each read rather than
				// returning a shared instance.
				return new ValueConstraints(eValueType.String, new Complex());
			}
		}
	}
}
