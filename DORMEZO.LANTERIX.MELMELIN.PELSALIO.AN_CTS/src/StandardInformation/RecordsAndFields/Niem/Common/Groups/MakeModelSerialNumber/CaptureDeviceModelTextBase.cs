/*
 * Models one optional text value element whose XML name and namespace are fixed by the static
 * Info, with a cardinality of 0 to 1 and mnemonic MOD. Each full constructor passes the base a
 * CharacterConstraints built from 1, 50 and Unicode, then sets the field number, mnemonic and
 * cardinality. The two differ only in whether the field number is 904 or comes from the caller.
 * Value checking is handed to ValueElementTests.TestOpaqueValue.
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
  public class CaptureDeviceModelTextBase : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceModelText", Xml_Namespace.Biom);

    /// <summary>
    /// Sets nothing, so FieldNumber, Mnemonic and the cardinality bounds keep their default values.
    /// </summary>
    public CaptureDeviceModelTextBase () {}

    public CaptureDeviceModelTextBase (XElement root, UInt32 recType)
      : base(root, recType, new CharacterConstraints(1, 50, new Unicode()))
    {
      FieldNumber       = 904;
      Mnemonic          = "MOD";
      CardinalityMin    = 0;
      CardinalityMax    = 1;
    }

    public CaptureDeviceModelTextBase (XElement root, UInt32 recType, UInt32 fldNum)
      : base(root, recType, new CharacterConstraints(1, 50, new Unicode()))
    {
      FieldNumber       = fldNum;
      Mnemonic          = "MOD";
      CardinalityMin    = 0;
      CardinalityMax    = 1;
    }

    public override void Test ()
    {
      base.Test();
    }

    public override Result TestValue ()
    {
      return ValueElementTests.TestOpaqueValue(this, "");
    }
  }
}
