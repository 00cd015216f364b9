/*
 * Holds the impression capture category value of a Type 4 fingerprint image. The parsing
 * constructor limits the text to one or two numeric characters and sets field number 3 and
 * mnemonic IMP. TestValue then checks the value against three allowed ranges at level L1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.FingerprintImageImpressionCaptureCategoryCode
{
    /// <summary>
    /// A two digit code representing the capture technology used to create the friction skin print image. 
    /// </summary>
    public class Type04_FingerprintImageImpressionCaptureCategoryCode : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
    
        /// <summary>
        /// Matched by FingerprintImage.Refine and listed there as a mandatory child.
        /// </summary>
        public static readonly DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("FingerprintImageImpressionCaptureCategoryCode", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);


        /// <summary>
        /// Empty constructor for use in serialization.
        /// </summary>
        public Type04_FingerprintImageImpressionCaptureCategoryCode()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">Root node to be parsed.</param>
        /// <param name="recType">The type of record being parsed.</param>
        public Type04_FingerprintImageImpressionCaptureCategoryCode(XElement root, uint recType)
            : base(root, recType, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 2, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()))
        {
            // FieldNumber and Mnemonic are assigned in the body, after the base constructor has
            // already received the character constraints.
            FieldNumber = 3;
            Mnemonic = "IMP";

        }



        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
                        // The name returned by TestNameFormat labels the result that this check
                        // produces.
                        string name = TestNameFormat("Value");

            // Each range is a low and a high bound, and (8,8) stands for the single value 8. So 0
            // to 3, 8 and 20 to 29 pass, while values such as 5, 12 or 30 fail.
            List<Library.Classes.ValueRange> ranges = new List<Library.Classes.ValueRange>
            {

                new ValueRange(0,3),
                new ValueRange(8,8),
                new ValueRange(20,29)
            };

            // The raw value string is passed in; a failure is graded at level L1.
            return AssertTest.MemberOfMultipleRanges(eLevel.L1, name, GetValueString(), ranges);


        }


    }
}
