/*
 * Value elements for record type 22's external digital and analog file reference texts, which the
 * Type 22 record builds in Refine and checks in Conditional-EFR-DATA. The analog class inherits
 * everything from the digital one, including its value descriptions, and only hides Info with its
 * own element name. The two are therefore told apart only by which static Info a caller compares
 * against.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type22
{
  using System.Xml.Linq;
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type22;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
  /// <summary>
  /// Lets XmlSerializer handle the description object that ValueDescriptions returns.
  /// </summary>
  [XmlInclude(typeof(Info_22_994_EFR_2013_Niem))]
  public class Type22_SourceExternalDigitalFileReferenceText_2013 : ValueElement
  {
    public static readonly Xml_Information Info = new Xml_Information(
      "SourceExternalDigitalFileReferenceText",
      Xml_Namespace.Biom);

    #region Construction

    /// <summary>
    /// Default constructor used when type is created by Factory or unit test.
    /// </summary>
    public Type22_SourceExternalDigitalFileReferenceText_2013()
    {
    }

    /// <summary>
    /// Fixes the record type at 22 instead of taking it as a parameter.
    /// </summary>
    public Type22_SourceExternalDigitalFileReferenceText_2013(XElement root)
      : base(root, 22)
    {
    }
    #endregion Construction

    #region ValueDescriptions
    public override ValueDescriptions ValueDescriptions
    {
      get
      {
        // A new description object is created on every read.
        return new Info_22_994_EFR_2013_Niem();
      }
    }
    #endregion ValueDescriptions
  }

  public class Type22_SourceExternalAnalogFileReferenceText_2013 : Type22_SourceExternalDigitalFileReferenceText_2013
  {
    /// <summary>
    /// Hides the base Info; code that reaches Info through the digital type still gets the digital
    /// element name.
    /// </summary>
    public new static readonly Xml_Information Info = new Xml_Information(
      "SourceExternalAnalogFileReferenceText",
      Xml_Namespace.Biom);

    public Type22_SourceExternalAnalogFileReferenceText_2013()
    {
    }

    public Type22_SourceExternalAnalogFileReferenceText_2013(XElement root)
      : base(root)
    {
    }
  }
}
