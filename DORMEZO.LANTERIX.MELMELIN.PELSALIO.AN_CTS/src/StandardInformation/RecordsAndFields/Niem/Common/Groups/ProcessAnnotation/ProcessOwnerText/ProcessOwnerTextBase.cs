/*
 * Represents the owner text child of a process annotation, used by both the 2011 and 2013 group
 * types. The constructor gives the base a CharacterConstraints built from 1, 64 and Unicode. It
 * tags the element with field 902 and mnemonic OWN. Cardinality is not set here.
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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessOwnerText
{
  public class ProcessOwnerTextBase : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information("ProcessOwnerText", Xml_Namespace.Biom);

    /// <summary>
    /// Sets nothing, so FieldNumber and Mnemonic keep their defaults.
    /// </summary>
    public ProcessOwnerTextBase () {}

    public ProcessOwnerTextBase (XElement root, UInt32 recType)
      : base(root, recType, new CharacterConstraints(1, 64, new Unicode()))
    {
      FieldNumber = 902;
      Mnemonic = "OWN";
    }

    public override void Test ()
    {
      base.Test();
    }

    public override Result TestValue ()
    {
      // Value checking is left entirely to ValueElementTests.TestOpaqueValue, with an empty string
      // as the second argument.
      return ValueElementTests.TestOpaqueValue(this, "");
    }
  }
}
