/*
 * Represents the process name child of a 2011 process annotation. It relies on the base to read
 * the root and overrides only ValueDescriptions.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessName
{
  [System.Xml.Serialization.XmlInclude(typeof(Info_XX_902_NAV_2011))]
  public class ProcessNameBase_2011 : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information("ProcessName", Xml_Namespace.Biom);

    public ProcessNameBase_2011 () {}

    /// <summary>
    /// Passes no character constraints, field number or mnemonic, unlike the owner text element, so
    /// whatever the base assigns applies.
    /// </summary>
    public ProcessNameBase_2011 (XElement root, UInt32 recType)
      : base(root, recType) {}

    public override ValueDescriptions ValueDescriptions
    {
      // Returns a new Info_XX_902_NAV_2011 object on each access.
      get { return new Info_XX_902_NAV_2011 (); }
    }
  }
}
