using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

//------------------------------------------------------------------------------
// This file was automatically created.  Do not attempt to alter its contents.
//------------------------------------------------------------------------------


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber
{
    /// <summary>
    /// Value element for a capture device serial number, in the Biom namespace, limited to one to
    /// fifty Unicode characters.
    /// </summary>
    public class CaptureDeviceSerialNumberTextBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "CaptureDeviceSerialNumberText",
           Xml_Namespace.Biom);

        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class' constructor.  The inherited class's
        /// default constructor cannot be public because the inherited class
        /// requires a XmlInclude attribute, which only works on public classes.
        /// </summary>
        public CaptureDeviceSerialNumberTextBase()
        {
        }

        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class's constructor..  The inherited class's
        /// public constructor cannot set any instance members because the compiler
        /// requires that XmlAttribute specifications appear on public members.
        /// </summary>
        public CaptureDeviceSerialNumberTextBase(XmlNode root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    50,
                    new Unicode()))
        {
            // This constructor fixes field number 904; parents that place the serial number in
            // another field use the overload that takes a field number.
            FieldNumber = 904;
            Mnemonic = "SER";
            // Cardinality 0..1 allows the serial number to be absent, but it may appear at most
            // once.
            CardinalityMin = 0;
            CardinalityMax = 1;
        }
        
        //===============================================================================================
        /// <summary>
        /// Called only by the inherited class's constructor..  The inherited class's
        /// public constructor cannot set any instance members because the compiler
        /// requires that XmlAttribute specifications appear on public members.
        /// </summary>
        public CaptureDeviceSerialNumberTextBase(XmlNode root, uint recType, uint fldNum)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    50,
                    new Unicode()))
        {
            // Same constraints and mnemonic as the fixed-field constructor; only the field number
            // changes, so keep the two in step when editing either.
            FieldNumber = fldNum;
            Mnemonic = "SER";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        //===============================================================================================
        public override void Test()
        {
            // Only the inherited checks run here; the value is checked by TestValue.
            base.Test();
        }

        //===============================================================================================
        protected override Result TestValue()
        {
            // Opaque test: any serial number of 1..50 Unicode characters passes, with no format
            // check.
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}
