/*
 * Gives the record type 15 form of the shared Info_XX_024_FRMP_2011 description. It sets the
 * record type and replaces the allowed values with two ranges of codes, leaving the other members
 * to the base class.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type15
{
    public class Info_15_024_FRMP_2011 : Info_XX_024_FRMP_2011
    {
		public override ValueConstraints ValueConstraints
		{
			get
			{
                // The two ranges have a gap between them, so a code such as 50 lies in neither and
                // is not in the list.
                List<string> values = ListUtilities.GetStringListFromRange(20, 38);
                values.AddRange(ListUtilities.GetStringListFromRange(81, 84));
				// Each read builds a fresh list and constraint, so changes a caller makes to a
				// returned object never reach later reads.
				return new ValueConstraints (eValueType.PositiveInteger, new MemberOf (values));
			}//get
		}

		public override uint RecordType 
		{
			get { return 15; }
		}
    }//Info_15_024_FRMP_2011
}
