/*
 * Checks a two-byte header field that packs a compliance code into its top four bits and an
 * equipment ID below them. Data comes through the base Field's Parse. Test runs the base checks
 * and then, unless OverrideData is set, adds three results: the whole value must lie in 0x8001 to
 * 0x8fff, the part above bit 12 must equal 8, and the ID part must be at least 1. GetTemplate
 * writes 0x80 then 0x01, which passes all three.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class CaptureEquipmentComplianceandIdentifier : Field
    {
        #region Constructors

        public CaptureEquipmentComplianceandIdentifier()
        {
            FieldName = "Capture Equipment Compliance and Identifier";
            MinLength = 2;
            MaxLength = 2;
			SpecialType = eSpecial.None;
        }
		
        public CaptureEquipmentComplianceandIdentifier(Byte[] data, UInt64 index) : this()
        {
            Data = Parse(data, index);
        }

        #endregion

		#region Properties

		/// <summary>
		/// Shifts NumericValue right 12 bits: for 0x8001 this gives 8, the value
		/// CaptureEquipmentComplianceValue requires.
		/// </summary>
		private UInt32 CaptureEquipmentCompliance { get { return NumericValue >> 12; } }
        /// <summary>
        /// Clears only bit 15: 0x8001 &amp; 0xffff7fff gives 1, which meets the minimum of 1 in
        /// CaptureEquipmentIdValue.
        /// </summary>
        private UInt32 CaptureEquipmentID { get { return NumericValue & 0xffff7fff; } }
		
		#endregion

		#region Tests

		public override void Test()
		{
			base.Test();

			// With OverrideData set, only the base checks run and none of this class's three
			// results are added.
			if (OverrideData != null)
			{
				return;
			}

			Results.Add(Value());
			Results.Add(CaptureEquipmentComplianceValue());
			Results.Add(CaptureEquipmentIdValue());
		}

		private Result Value()
		{
			// Compares the raw Data with the inclusive bounds 0x8001 and 0x8fff, so 0x8000 and
			// anything from 0x9000 up fail here.
			return AssertTest.InclusiveRange
			(
				eLevel.L1,						//Level
				"PIV Profile Valid Value Range",	//Message Prefix
                Data,								//Value
                (UInt32)0x8001,                     //Inclusive Minimum
                (UInt32)0x8fff,                     //Inclusive Maximum
				true							//Specification Constraint
			);
		}

		private Result CaptureEquipmentComplianceValue()
		{
			String message = String.Format("{0}: Capture Equipment Compliance Value", 
				ANSI_INCITS_378.GetPIVFormattedAssertion(18));
			
			// Unlike the two other checks, this one passes false as its last argument; its message
			// carries PIV assertion 18.
			return AssertTest.Equal
			(
				eLevel.L1,			//Level
				message,				//Message Prefix
                (UInt32)CaptureEquipmentCompliance,				//Value
                8,                      //Specification Constraint
                false                    //Stop Of Fail
			);
		}

		private Result CaptureEquipmentIdValue()
		{
			String message = String.Format("{0}: Capture Equipment ID Value", 
				ANSI_INCITS_378.GetPIVFormattedAssertion(19));
			
			return AssertTest.GreaterThanEqual
			(
				eLevel.L1,			//Level
				message,				//Message Prefix
                (UInt32)CaptureEquipmentID,				//Value
                (UInt32)1,				//Inclusive Minimum
                true                    //Specification Constraint
			);
		}

		#endregion
		
		#region AutoFix & GetTemplate

		/// <summary>
		/// PIV Compliant Scanner with an ID of 1
		/// </summary>
		public override void GetTemplate()
		{
			// Read as 0x8001, the lowest value the range check accepts, with compliance 8 and ID
			// 1.
			Byte[] data = new Byte[2];
			data[0] = 0x80;
			data[1] = 0x01;
			
			Data = data;
		}
		
		#endregion

	}//end class
}//end namespace
