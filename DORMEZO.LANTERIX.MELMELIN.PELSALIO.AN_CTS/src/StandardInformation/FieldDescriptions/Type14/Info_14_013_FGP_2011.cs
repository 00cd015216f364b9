/*
 * Describes which values field 13 of a Type 14 record accepts. Each read of ValueConstraints
 * builds a new list of decimal strings and wraps it in a MemberOf test, checked as a non-negative
 * integer.
 */
using System.Collections.Generic;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type14
{
	/// <summary>
	/// Type 14 FGP (finger positions 0-19, 33, 36 and 40-50); this class sets field number 13
	/// itself. The Type 14 2013 class derives from it.
	/// </summary>
	public class Info_14_013_FGP_2011 : Info_XX_013_FGP_2011
   	{
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// A new list is built on every get, so a caller that changes one result does not
				// change later ones.
				List<string> values = ListUtilities.GetStringListFromRange (0, 19); 
				values.Add ("33");
				values.Add ("36");
				// This range ends at 50 here, and Info_14_013_FGP_2013 replaces the whole list to
				// end it at 54.
				values.AddRange (ListUtilities.GetStringListFromRange (40, 50));
				// NonNegativeInteger is needed because the first range begins at 0.
				return new ValueConstraints (eValueType.NonNegativeInteger, new MemberOf (values));
			}//get
		}

		/// <summary>
		/// Info_14_013_FGP_2013 inherits this field number unchanged.
		/// </summary>
		public override uint FieldNumber
		{
			get { return 13; }	
		}

		public override uint RecordType 
		{
			get { return 14; }
		}
    }//Info_14_013_FGP_2011
}
