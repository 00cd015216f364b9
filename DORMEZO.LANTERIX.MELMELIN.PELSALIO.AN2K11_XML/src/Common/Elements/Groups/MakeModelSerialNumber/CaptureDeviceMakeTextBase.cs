/*
 * Defines a value element that holds capture device make text. The value is limited to 1 to 50
 * Unicode characters, may appear at most once, and carries the mnemonic MAK. One constructor fixes
 * the field number at 904, and the other takes the field number from the caller so the same
 * element can sit under other fields. The value check is delegated to
 * ValueElementTests.TestOpaqueValue.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber
{
    public class CaptureDeviceMakeTextBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceMakeText", Xml_Namespace.Biom);

        public CaptureDeviceMakeTextBase()
        {
        }

        #region [Constructors]

        public CaptureDeviceMakeTextBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 50, new Unicode()))
        {
            FieldNumber = 904;
            Mnemonic = "MAK";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Identical to the constructor above, except that the field number is passed in.
        /// </summary>
        public CaptureDeviceMakeTextBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType, new CharacterConstraints(1, 50, new Unicode()))
        {
            FieldNumber = fldNum;
            Mnemonic = "MAK";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region [Test Base]

        public override void Test()
        {
            base.Test();
        }

        protected override Result TestValue()
        {
            // The check is handed to the shared opaque-value test with this element as its
            // argument.
            return ValueElementTests.TestOpaqueValue(this);
        }

        #endregion
    }
}
