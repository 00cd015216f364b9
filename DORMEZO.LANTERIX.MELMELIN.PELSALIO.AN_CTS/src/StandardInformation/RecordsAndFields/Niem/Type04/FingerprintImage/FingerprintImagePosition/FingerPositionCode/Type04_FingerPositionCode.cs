/*
 * Holds one finger position code inside the position container of a Type 4 image. The parsing
 * constructor builds on FingerPositionCodeBase with record type 0x04, sets a cardinality of 1 to
 * 6, and limits the text to one to three numeric characters. TestValue accepts only the codes 0 to
 * 15 or 255.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImagePosition.FingerPositionCode
{
    public class Type04_FingerPositionCode : Common.Simple.FingerPositionCodeBase
    {
        /// <summary>
        /// Parameterless constructor for use in serialization.
        /// </summary>
        public Type04_FingerPositionCode()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">The root node being parsed.</param>
        /// <param name="recType">The record type being parsed.</param>
        public Type04_FingerPositionCode(XElement root, uint recType) : base(root, recType, 0x04)
        {
            //Cardinality Constraints
            CardinalityMin = 1;
            // These bounds are set in the body, so they replace any values the base constructor
            // assigned.
            CardinalityMax = 6;




            // Three digits are allowed so that 255 fits. This also admits strings such as "300",
            // which then fail in TestValue.
            CharFormat = new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 3, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric());
        }

  

        public override Result TestValue()
        {
            string name = TestNameFormat("Value");

            List<Library.Classes.ValueRange> ranges = new List<Library.Classes.ValueRange>
            {
           
                new ValueRange(0,0x0F),
                new ValueRange(0xFF,0xFF)
            };

            return AssertTest.MemberOfMultipleRanges(eLevel.L1, name, GetValueString(), ranges);

        }
    }
}
