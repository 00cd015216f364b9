/*
 * Describes an optional numeric field of record type 14, field 26, whose value must come from one
 * wide range of codes. The character rule allows up to three digits. The value rule lists the
 * whole range through MemberOf, with the list and constraint built anew on each read.
 */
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
    public class Info_14_026_SCF_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions
    {
		public override CharacterConstraints CharFormat
		{
			get
			{
				// One to three Numeric characters, matching the three-digit upper end of the range
				// below.
				return new CharacterConstraints((uint)1, (uint)3, new Numeric()); 
			}//get
		}

		public override ValueConstraints ValueConstraints
		{
			get
			{
				// A single range with nothing added; the list holds up to 255 entries and is
				// rebuilt each time this property is read.
				var values = ListUtilities.GetStringListFromRange (1, 255); 
				return new ValueConstraints (eValueType.PositiveInteger, new MemberOf (values)); 
			}//get
		}
		
		public override string Mnemonic
		{
			get {
				return "SCF"; 
			}
		}

		public override eCondition CondCode
		{
			// Optional, unlike the mandatory fields beside it, so a record may leave this field
			// out.
			get { return eCondition.Optional;  }
		}
		
		public override string ContentDescription
		{
			get { return "Simultaneous Capture"; }
		}

		public override uint FieldNumber
		{
			get { return 26; }	
		}

		public override uint RecordType 
		{
			get { return 14; }
		}
    }
}
