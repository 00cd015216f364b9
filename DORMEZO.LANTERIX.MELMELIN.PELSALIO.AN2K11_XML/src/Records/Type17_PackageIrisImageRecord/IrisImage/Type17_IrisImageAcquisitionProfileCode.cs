using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using MelmelinLib = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type17_PackageIrisImageRecord.IrisImage
{
    /// <summary>
    /// A class representation of the IrisImageAcquisitionProfileCode XML Element.
    /// </summary>
    public class Type17_IrisImageAcquisitionProfileCode : ValueElement
    {
        #region Fields

        public static readonly Xml_Information Info = new Xml_Information("IrisImageAcquisitionProfileCode", Xml_Namespace.Biom);
        

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Type17_IrisImageAcquisitionProfileCode() { }
        /// <summary>
        /// Constructor that takes a string, which is an XmlNode version of the
        /// IrisImageAcquisitionProfileCode element.
        /// <param name="root">The root XmlNode of the IrisImageAcquisitionProfileCode element</param> 
        /// <param name="recordType">The type of the ANSI/PELSALIO record</param>
        /// </summary>
        public Type17_IrisImageAcquisitionProfileCode(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(2u, 2u, new Numeric())) 
        {
            // Field 17.031 (IAP); the value must be exactly two numeric characters, so "2" or
            // "020" fail on length before the code check.
            FieldNumber = 31;
            Mnemonic = "IAP";
            // Optional, at most one occurrence.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base
                .Test();
        }

        protected override MelmelinLib.Classes.Result TestValue()
        {
           
            var tnr = TestNameFormat(ValueTitle);
            var value = GetValueString(AllowWhiteSpace);
           
            // Even a two-digit numeric such as "10" passes the character constraints yet fails
            // here; only these three profile codes are accepted.
            string[] acceptableValues = { "20", "30", "40" };
            return MelmelinLib.AssertTest.MemberOf(MelmelinLib.Enumerations.eLevel.L1, tnr, value, acceptableValues);


           
        }

        #endregion
    }
}
