/*
 * Keeps the mnemonic, condition, field number and record type of Info_14_027_SIF_2011. It replaces
 * only the two constraints, so the flag takes "1" or "true" instead of a single letter.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14
{
    public class Info_14_027_SIF_Niem_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type14.Info_14_027_SIF_2011
    {
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Raised to four Alphanumeric characters because "true" has four letters and "1"
				// is a digit; the base rule of one alphabetic character allows neither.
				return new CharacterConstraints((uint)1, (uint)4, new Alphanumeric()); 
			}//get
		}

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// A two-entry MemberOf list replaces the base Equals test, so "Y" from the base
				// rule is no longer in the list.
				return new ValueConstraints(eValueType.String, new MemberOf(new List<string>{"1", "true"}));
			}//get
		}
    }
}
