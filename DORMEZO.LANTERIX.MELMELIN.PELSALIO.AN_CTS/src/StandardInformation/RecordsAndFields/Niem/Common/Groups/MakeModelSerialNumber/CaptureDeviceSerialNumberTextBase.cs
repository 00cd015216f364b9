/*
 * Models one optional text value element with mnemonic SER and a cardinality of 0 to 1, with its
 * XML name and namespace held in the static Info. Both full constructors give the base a
 * CharacterConstraints built from 1, 50 and Unicode. The two-argument constructor hard-codes field
 * number 904, the same number the model text element uses. The three-argument one takes the number
 * from the caller.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.MakeModelSerialNumber
{
  public class CaptureDeviceSerialNumberTextBase : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceSerialNumberText", Xml_Namespace.Biom);

    /// <summary>
    /// Sets nothing, so FieldNumber, Mnemonic and the cardinality bounds keep their defaults.
    /// </summary>
    public CaptureDeviceSerialNumberTextBase () {}

    public CaptureDeviceSerialNumberTextBase (XElement root, UInt32 recType)
      : base(root, recType, new CharacterConstraints(1, 50, new Unicode()))
    {
      FieldNumber = 904;
      Mnemonic          = "SER";
      CardinalityMin    = 0;
      CardinalityMax    = 1;
    }

    public CaptureDeviceSerialNumberTextBase (XElement root, UInt32 recType, UInt32 fldNum)
      : base(root, recType, new CharacterConstraints(1, 50, new Unicode()))
    {
      FieldNumber       = fldNum;
      Mnemonic          = "SER";
      CardinalityMin    = 0;
      CardinalityMax    = 1;
    }

    public override void Test ()
    {
      base.Test();
    }

    public override Result TestValue ()
    {
      // Value checking is left wholly to ValueElementTests.TestOpaqueValue, with an empty string
      // as the second argument.
      return ValueElementTests.TestOpaqueValue(this, "");
    }
  }
}
