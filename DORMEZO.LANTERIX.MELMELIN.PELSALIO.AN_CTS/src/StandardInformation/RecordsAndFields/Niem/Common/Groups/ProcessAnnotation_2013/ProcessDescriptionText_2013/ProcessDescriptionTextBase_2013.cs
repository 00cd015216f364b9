/*
 * Represents the 2013 description text child. It inherits construction and all other behavior from
 * the 2011 description element and changes only which value descriptor is returned.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation.ProcessDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation_2013.ProcessDescriptionText_2013
{
  [System.Xml.Serialization.XmlInclude(typeof(Info_XX_902_PRO_2013))]
  public class ProcessDescriptionTextBase_2013 : ProcessDescriptionTextBase_2011
  {
    /// <summary>
    /// Hides the inherited Info. Both fields hold the same element name and namespace, so a
    /// ProcessDescriptionText node matches either one.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("ProcessDescriptionText", Xml_Namespace.Biom);

    public ProcessDescriptionTextBase_2013 () {}

    public ProcessDescriptionTextBase_2013 (XElement root, UInt32 recType)
      : base(root, recType) {}

    public override ValueDescriptions ValueDescriptions
    {
      // A new Info_XX_902_PRO_2013 object is built on each get.
      get { return new Info_XX_902_PRO_2013(); }
    }
  }
}
