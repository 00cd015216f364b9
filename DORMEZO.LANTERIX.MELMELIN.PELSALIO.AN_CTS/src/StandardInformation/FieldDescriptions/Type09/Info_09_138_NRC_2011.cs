/*
 * Describes the NRC item of record type 9, field 138 in its 2011 form, a mandatory count of ridges
 * crossed. Info_09_138_NRC_2013 inherits everything here except ValueConstraints, so changes to
 * the format or metadata apply to both.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
	public class Info_09_138_NRC_2011 : ValueDescriptions
	{
		#region Properties

		#region Abstract Property Implementation

		public override CharacterConstraints CharFormat
		{
			get
			{
				// Two Numeric characters suffice, because the range's upper bound, "99", has two
				// digits.
				return new CharacterConstraints((uint)1, (uint)2, new Numeric());
			}
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "Number of Ridges Crossed"; }
		}
		public override uint FieldNumber
		{
			get { return (uint)138; }
		}
		public override string Mnemonic
		{
			get { return "NRC"; }
		}
		public override uint RecordType
		{
			get { return (uint)9; }
		}
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// The bounds "1" and "99" mean a count of 0 falls below the lower bound in this
				// form.
				return new ValueConstraints(eValueType.NonNegativeInteger,//[AnsiPelsalio2011.1/2013 section 8.9.21.3] defines field 09.138 NRC as an unsigned int type
					new InclusiveRange("1", "99", false, false));
			}
		}

		#endregion

		#endregion
	}
}
