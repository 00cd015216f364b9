/*
 * Holds the capture resolution code found in the image capture detail of a Type 4 image. The
 * parsing constructor limits the value to a single numeric character and sets field number 5 and
 * mnemonic ISR. TestValue passes only the strings "0" or "1" at level L1.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type04.FingerprintImage.ImageCaptureDetail.CaptureResolutionCode
{

    /// <summary>
    /// A code identifying the spatial resolution of the 
    /// source imagery used in the capture.
    /// </summary>
    public class Type04_CaptureResolutionCode : AN_CTS.Classes.Niem.ElementTypes.ValueElement
    {
        /// <summary>
        /// The image capture detail container uses this Info twice: to list the code as mandatory
        /// and to match the child element during Refine.
        /// </summary>
        public static readonly DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("CaptureResolutionCode", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);
        /// <summary>
        /// Empty constructor for use in serialization.
        /// </summary>
        public Type04_CaptureResolutionCode()
        {
        }

        /// <summary>
        /// Parsing constructor.
        /// </summary>
        /// <param name="root">Root node to be parsed.</param>
        /// <param name="recType">The type of record being parsed.</param>
        public Type04_CaptureResolutionCode(XElement root, uint recType)
            : base(root, recType, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 1, new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Numeric()))
        {
            // Set in the body, after the base constructor has applied the one-character numeric
            // constraint.
            FieldNumber = 5;
            Mnemonic = "ISR";

        }



        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            string name = TestNameFormat("Value");

            // The allowed values are held as strings and are compared against the raw value
            // string. With one digit allowed, the digits 2 to 9 are the numeric values that fail.
            List<String> listInt = new List<string>
            {
                "0",
                "1"
            };

            // The list is converted to an array for MemberOf, and a failure is graded at level L1.
            return AssertTest.MemberOf(eLevel.L1, name, GetValueString(), listInt.ToArray());

        }
    }
}
