/*
 * Describes the Type-10 image distortion category code, field 18, as a value element that holds
 * one word. The constructor gives the base class a rule of six to ten alphabetic characters.
 * TestValue adds a level L2 check that the read string is one of three listed words.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.ImageDistortion.ImageDistortionCategoryCode
{
    //  \\T10:ImageDistortionCategoryCode 
    //      \\\\(OLV.RecordMandatory = Item(128) ="Y") (Type-10 Record)(OLV.MinimumOccurs = 0) (OLV.MaximumOccurs = 1) (7.10.18)
    //      \\\\(user entered in 6 - 10 alpha format)
    public class Type10_ImageDistortionCategoryCode : ValueElement
    {

        public static readonly Xml_Information Info = new Xml_Information("ImageDistortionCategoryCode",
            Xml_Namespace.Biom);

        public Type10_ImageDistortionCategoryCode() { }

        /// <summary>
        /// The length limits fit the accepted words listed in TestValue. "Barrel" has 6 letters,
        /// "Inflated" has 8 and "Pincushion" has 10, so each listed word passes the character rule.
        /// </summary>
        public Type10_ImageDistortionCategoryCode
            (XmlNode root, uint recType)
            : base
                (root, recType, new CharacterConstraints(6, 10, new Alphabetic()))
        {
            FieldNumber = 18;
            Mnemonic = "IDK";
        }

        public override void
            Test()
        {
            base.Test();
        }

        protected override Result
            TestValue()
        {
            var name = TestNameFormat(ValueTitle);

            //These values are only stated in the *Info "Accepted Values" area of this field.
            var pelsalioAcceptedValues = new[]
            {
                "Barrel",
                "Inflated",
                "Pincushion"
            };

            var value = GetValueString(AllowWhiteSpace);

            // A value such as "Barrelled" passes the 6 to 10 alphabetic rule but fails here,
            // because MemberOf accepts only the three listed strings.
            return
                AssertTest.MemberOf(eLevel.L2,
                    name,
                    value,
                    pelsalioAcceptedValues);
        }
    }
}
