/*
 * Wraps a parsed Type-16 TaggedField, labels it with a description and mnemonic, and validates its
 * value only by membership in a lookup table. Unlike the single-item fields elsewhere, it assigns
 * no Structure and overrides no ProperShape. It also runs its table check without any shape gate.
 */
using System.Numerics;
using System.Drawing.Imaging;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ParameterDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.JurisdictionDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Extensions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.BusinessRules;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type16.Fields
{
	public class Field_16_011:TaggedField
	{
		public Field_16_011() : base()
		{
		}

		/// <summary>
		/// Structure is not assigned here, so it keeps whatever the base constructor gives it.
		/// </summary>
		public Field_16_011(TaggedField baseField) : base(baseField)
		{
			this.ContentDescription = "Compression Algorithm";
			this.Mnemonic = "CGA";
			this.CondCode = eCondition.Unknown;
		}

		public override void Test()
		{
			base.Test();
			// Adds exactly one result after the base checks: whether the field's value is found in
			// Table15 of AnsiPelsalioTables_2011, looked up with the string type argument.
			Results.Add(FieldLevelTests.ValueMemberOfTable<string>(this,AnsiPelsalioTables_2011.Table15));
		}
	}
}
