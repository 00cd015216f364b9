/*
 * Describes the MXC item of record type 9, field 137 in its 2011 form. Info_09_137_MXC_2013
 * inherits every property here except ValueConstraints, so a change to CharFormat, CondCode or the
 * metadata reaches both classes.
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
	public class Info_09_137_MXC_2011 : ValueDescriptions
	{
		#region Properties

		#region Abstract Property Implementation

		public override CharacterConstraints CharFormat
		{
			get
			{
				// The upper bound, 5, equals the digit count of "99999", the largest coordinate
				// the range accepts.
				return new CharacterConstraints((uint)1, (uint)5, new Numeric());
			}
		}
		public override eCondition CondCode
		{
			get { return eCondition.Mandatory; }
		}
		public override string ContentDescription
		{
			get { return "X Coordinate"; }
		}
		public override uint FieldNumber
		{
			get { return (uint)137; }
		}
		public override string Mnemonic
		{
			get { return "MXC"; }
		}
		public override uint RecordType
		{
			get { return (uint)9; }
		}
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Here the value type is NonNegativeInteger and the lower bound is "1", so 0 lies
				// outside this range.
				return new ValueConstraints(eValueType.NonNegativeInteger,
					new InclusiveRange("1", "99999", false, false));
			}
		}

		#endregion

		#endregion
	}
}
