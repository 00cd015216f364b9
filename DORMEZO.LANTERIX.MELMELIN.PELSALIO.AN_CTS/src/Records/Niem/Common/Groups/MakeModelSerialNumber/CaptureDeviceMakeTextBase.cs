/*
 * Holds the capture device make text as a Unicode value element with CharacterConstraints of 1 and
 * 50, mnemonic MAK and cardinality 0 to 1. One constructor fixes field 904 and the other takes the
 * field number from the caller, so the same element fits under different fields. TestValue hands
 * the whole check to ValueElementTests.TestOpaqueValue with an empty string as the second
 * argument.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Formats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber
{
    public class CaptureDeviceMakeTextBase : ValueElement
    {
        public CaptureDeviceMakeTextBase()
        {
        }

        public CaptureDeviceMakeTextBase(XmlNode root, uint recType)
            : base(root, recType,
                new CharacterConstraints(1, 50, new Unicode()))
        {
            FieldNumber = 904;
            Mnemonic = "MAK";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Same setup as the constructor above except for FieldNumber, which comes from fldNum.
        /// </summary>
        public CaptureDeviceMakeTextBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType,
                new CharacterConstraints(1, 50, new Unicode()))
        {
            FieldNumber = fldNum;
            Mnemonic = "MAK";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }

        public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceMakeText", Xml_Namespace.Biom);
    }
}
