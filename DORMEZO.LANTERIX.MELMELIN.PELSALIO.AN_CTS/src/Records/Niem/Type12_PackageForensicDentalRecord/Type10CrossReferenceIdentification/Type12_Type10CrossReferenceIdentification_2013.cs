namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.Type10CrossReferenceIdentification
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Xml;
  using System.Xml.Serialization;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.Type12Order;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type12;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

  /// <summary>
  /// Xml 2012 Information related to this class.
  /// <para>Class: Type12_Type10CrossReferenceIdentification_2013</para>
  /// <para>Xml 2012 Niem tag: Type10CrossReferenceIdentification</para>
  /// <para>See: https://www.niem.dormezo/standards-registry/fdr_1.2_support_schema.xsd/element/biom:Type10CrossReferenceIdentification</para>
  /// <para>npressed: biom:Type10CrossReferenceIdentification</para>
  /// <para>xpath biom:Type10CrossReferenceIdentification</para>
  /// </summary>
  [XmlInclude(typeof(Info_12_990_T10C_2013))]
  [XmlInclude(typeof(IdentificationID))]
  [XmlInclude(typeof(UndefinedElement))]
  public class Type12_Type10CrossReferenceIdentification_2013 : ValueElement
  {
    /// <summary>
    /// The Xml information of this element.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("Type10CrossReferenceIdentification", Xml_Namespace.Biom);

    #region INITIALIZE
    /// <summary>
    /// Parameterless constructor for the <see cref="Type12_Type10CrossReferenceIdentification_2013"/>
    /// </summary>
    public Type12_Type10CrossReferenceIdentification_2013()
    {
    }

    /// <summary>
    /// This class is a decomposition of the Xml Type10CrossReferenceIdentification
    /// niem given set of externally required base information.
    /// </summary>
    /// <param name="root">The node read from the xml file that is associated with this
    /// Xml Type10CrossReferenceIdentification </param>
    public Type12_Type10CrossReferenceIdentification_2013(XmlNode root) : base(root, 12)
    {
      // Set valid sub elements.
      this.ValidSubElements = new List<Xml_Information>()
        {
          IdentificationID.Info,
        };

      // The list above must already be set when this runs, because Refine matches children against
      // it.
      this.Refine();
    }

    /// <summary>
    /// Gets the value descriptions.
    /// </summary>
    /// <value>
    /// The value descriptions.
    /// </value>
    public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
    {
      // Each access creates a new description object.
      get { return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_990_T10C_2013(); }
    }

    /// <summary>
    /// Refines this instance.
    /// </summary>
    public sealed override void Refine()
    {
      // Names are compared in full, prefix included, against ValidSubElements. Every matching
      // child is added, so repeats are kept.
      foreach (XmlNode node in this.RootNode.ChildNodes)
      {
        if (this.ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
        {
          // Each match is built as an IdentificationID, whatever entry in ValidSubElements it
          // matched.
          this.Elements.Add(new IdentificationID(node, this.RecordType));
        }
        else if (node.Name != SharedConstants.CommentId)
        {
  // A child that is not in the list and not named SharedConstants.CommentId becomes an
  // UndefinedElement that carries this element's Info.
  this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
        }
      }
    }
    #endregion
  } // end class Type12_Type10CrossReferenceIdentification_2013
}
