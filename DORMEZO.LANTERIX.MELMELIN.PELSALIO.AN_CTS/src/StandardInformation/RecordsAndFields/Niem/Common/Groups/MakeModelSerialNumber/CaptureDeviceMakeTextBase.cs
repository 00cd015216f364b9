/*
 * Wraps a capture device make text element, a Unicode value constrained with the bounds 1 and 50
 * that appears at most once. One constructor fixes the field number at 904, while the other takes
 * the field number from the caller so the element can sit under other fields. TestValue hands the
 * whole value check to ValueElementTests.TestOpaqueValue.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber
{
    public class CaptureDeviceMakeTextBase : ValueElement
    {
        #region Constructor

        public CaptureDeviceMakeTextBase() { }

        public CaptureDeviceMakeTextBase(XElement root, uint recType) : base(root, recType,
            new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 50,
                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode()))
        {
            FieldNumber = 904;
            Mnemonic = "MAK";

            // A minimum of 0 and a maximum of 1 make the element optional and single.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Apart from the field number, this repeats the first constructor, so any change to the
        /// constraints, mnemonic or cardinality must be made in both.
        /// </summary>
        public CaptureDeviceMakeTextBase(XElement root, uint recType, uint fldNum) : base(root, recType,
            new Library_AN.CharacterEncodings.CharacterConstraints.CharacterConstraints(1, 50,
                new Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes.Unicode()))
        {
            FieldNumber = fldNum;
            Mnemonic = "MAK";

            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }

        #endregion

        #region Properties

        public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceMakeText", Xml_Namespace.Biom);

        #endregion
    }
}
