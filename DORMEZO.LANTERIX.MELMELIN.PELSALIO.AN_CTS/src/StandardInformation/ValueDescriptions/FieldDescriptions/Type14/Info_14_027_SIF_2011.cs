/*
 * Describes a single-letter flag in record type 14, field 27, whose only accepted value is "Y". It
 * is marked dependent rather than mandatory or optional. Info_14_027_SIF_Niem_2011 derives from
 * this class and replaces both constraints while keeping the remaining members.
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
    public class Info_14_027_SIF_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueDescriptions
    {
		public override CharacterConstraints CharFormat
		{
			get
			{
				// Exactly one Alphabetic character, so a longer or numeric flag fails before the
				// value test below is reached.
				return new CharacterConstraints((uint)1, (uint)1, new Alphabetic()); 
			}//get
		}
		
		public override ValueConstraints ValueConstraints
		{
			get
			{
				// Equals fixes one accepted value, "Y"; a lower-case "y" or "N" is a different
				// string from it.
				return new ValueConstraints(eValueType.String, new Equals("Y"));
			}//get
		}
		
		public override string Mnemonic
		{
			get {
				return "SIF"; 
			}
		}
		
		public override eCondition CondCode
		{
			// Dependent leaves whether the field must appear to rules outside this class.
			get { return eCondition.Dependent;  }
		}
		
		public override string ContentDescription
		{
			get { return "Stitched Image Flag"; }
		}

		public override uint FieldNumber
		{
			get { return 27; }	
		}

		public override uint RecordType 
		{
			get { return 14; }
		}
    }
}
