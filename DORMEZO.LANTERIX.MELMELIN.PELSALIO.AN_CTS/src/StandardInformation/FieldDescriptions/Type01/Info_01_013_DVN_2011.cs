/*
 * Describes a dependent free-text string field of record type 1 with the same field number as DNM.
 * Apart from mnemonic, text and condition code, every override matches DNM, so a change to one may
 * need the same change in the other.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type01
{
	public class Info_01_013_DVN_2011 : ValueDescriptions
	{
		#region Overridden Properties

		public override CharacterConstraints CharFormat
		{
			get
			{
				return
					new CharacterConstraints(1, null,
						new AsciiPrintable());
			}
		}

		/// <summary>
		/// This is Dependent, while DNM, which reports the same field number, is Optional.
		/// </summary>
		public override eCondition CondCode { get { return eCondition.Dependent; } }

		public override string ContentDescription { get { return "Domain Version Number"; } }

		/// <summary>
		/// Decimal 13, the same number DNM reports, so the mnemonic is what tells the two apart.
		/// </summary>
		public override uint FieldNumber { get { return 013; } }

		public override string Mnemonic { get { return "DVN"; } }

		public override uint RecordType { get { return 01; } }

		public override ValueConstraints ValueConstraints
		{
			get { return new ValueConstraints(eValueType.String, new Opaque()); }
		}

		#endregion Overridden Properties
	}
}
