using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using System.Xml.Serialization;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCompressionAlgorithmCode
{

    /// <summary>
    /// A code identifying the method used to compress the image.
    /// </summary>
    public class Type04_ImageCompressionAlgorithmCode : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {

        public static readonly DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("ImageCompressionAlgorithmCode", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);


        /// <summary>
        /// Empty constructor for use in serialization.
        /// </summary>
        public Type04_ImageCompressionAlgorithmCode()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">Root node to be parsed.</param>
        /// <param name="recType">The type of record being parsed.</param>
        public Type04_ImageCompressionAlgorithmCode(XElement root, uint recType)
            : base(root, recType, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 1, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()))
        {
            // Field number 8 and the mnemonic GCA label this field in test results.
            FieldNumber = 8;
            Mnemonic = "GCA";

        }



        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string name = TestNameFormat("Value");

            List<string> validStrings = new List<string>
            {
                "0",
                "1",

            };

            List<string> invalidStrings = new List<string>
            {
                "2",
                "3",
                
            };


            // The legacy codes "2" and "3" are tested first. A hit here counts as Ok from
            // MemberOf, meaning the value is a member of this list.
            Result quickTest = AssertTest.MemberOf(eLevel.L1, name, GetValueString(), invalidStrings.ToArray());
            
            Result retVal = AssertTest.MemberOf(eLevel.L1, name, GetValueString(), validStrings.ToArray());

            // A legacy value fails the valid-list check but is downgraded to a WARNING with a note
            // appended. For example, "2" gives a warning, while "5" stays a plain failure.
            if (quickTest.Results == eResult.Ok)
            {
                retVal.Results = eResult.Warning;
                retVal.Message += String.Format(". Legacy value ({0}) present.",GetValueString());
            }
            return retVal;

        }

    }
}
