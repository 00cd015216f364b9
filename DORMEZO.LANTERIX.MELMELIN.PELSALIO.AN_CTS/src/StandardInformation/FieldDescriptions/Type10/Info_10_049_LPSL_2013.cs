/*
 * Describes record type 10, field 49 with mnemonic LPSL: a dependent non-negative integer list
 * with bounds of 1 and 5, made of digits and one extra byte value, checked by ListMemberOfTable
 * against the 2013 lip print surface code table. Like its neighbours, it stores nothing and builds
 * fresh constraints on each read.
 */
using System.Collections.Generic;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
	public class Info_10_049_LPSL_2013 : ValueDescriptions
	{
		public override CharacterConstraints CharFormat
		{
			// Only one extra byte value is allowed here, the last of the three that LPPL accepts.
			get { return new CharacterConstraints(1u, 5u, new NumericSpecial(new byte[] { 124 })); }
		}

		public override eCondition CondCode
		{
			get { return eCondition.Dependent; }
		}

		public override string ContentDescription
		{
			get { return "Lip Print Surface List"; }
		}

		public override uint FieldNumber
		{
			get { return 49u; }
		}

		public override string Mnemonic
		{
			get { return "LPSL"; }
		}

		public override uint RecordType
		{
			get { return 10u; }
		}

		public override ValueConstraints ValueConstraints
		{
			// Passes '|' and true to ListMemberOfTable as LPPL does, but checks against the
			// surface code table.
			get { return new ValueConstraints(eValueType.NonNegativeInteger, new ListMemberOfTable<uint>(AnsiPelsalioTables2013.TableLipPrintSurfaceCodes, '|', true)); }
		}
	}
}
