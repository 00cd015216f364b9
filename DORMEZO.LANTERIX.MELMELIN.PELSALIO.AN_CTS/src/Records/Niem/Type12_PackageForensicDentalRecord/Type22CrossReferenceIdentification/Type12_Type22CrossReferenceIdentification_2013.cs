namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.Type22CrossReferenceIdentification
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
  /// <para>Class: Type12_Type22CrossReferenceIdentification_2013</para>
  /// <para>Xml 2012 Niem tag: Type22CrossReferenceIdentification</para>
  /// <para>See: https://www.niem.dormezo/standards-registry/fdr_1.2_support_schema.xsd/element/biom:Type22CrossReferenceIdentification</para>
  /// <para>npressed: biom:Type22CrossReferenceIdentification</para>
  /// <para>xpath biom:Type22CrossReferenceIdentification</para>
  /// </summary>
  [XmlInclude(typeof(Info_12_991_T22C_2013))]
  [XmlInclude(typeof(IdentificationID))]
  [XmlInclude(typeof(UndefinedElement))]
  public class Type12_Type22CrossReferenceIdentification_2013 : ValueElement
  {
    /// <summary>
    /// The Xml information of this element.
    /// </summary>
    public static readonly Xml_Information Info = new Xml_Information("Type22CrossReferenceIdentification", Xml_Namespace.Biom);

    #region INITIALIZE
    /// <summary>
    /// Parameterless constructor for the <see cref="Type12_Type22CrossReferenceIdentification_2013"/>
    /// </summary>
    public Type12_Type22CrossReferenceIdentification_2013()
    {
    }

    /// <summary>
    /// This class is a decomposition of the Xml Type22CrossReferenceIdentification
    /// niem given set of externally required base information.
    /// </summary>
    /// <param name="root">The node read from the xml file that is associated with this
    /// Xml Type22CrossReferenceIdentification </param>
    public Type12_Type22CrossReferenceIdentification_2013(XmlNode root) : base(root, 12)
    {
      // IdentificationID is the only valid child. Refine constructs an IdentificationID for any
      // entry that matches this list, so adding another entry would build that child as an
      // IdentificationID as well.
      this.ValidSubElements = new List<Xml_Information>()
        {
          IdentificationID.Info,
        };

      // Refine reads ValidSubElements, so the list has to be assigned before this call.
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
      // A new description instance is returned on every read.
      get { return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_991_T22C_2013(); }
    }

    /// <summary>
    /// Refines this instance.
    /// </summary>
    public sealed override void Refine()
    {
      // A child is accepted when its qualified name, prefix included, equals that of a listed
      // entry. Several IdentificationID children are each added.
      foreach (XmlNode node in this.RootNode.ChildNodes)
      {
        if (this.ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
        {
          this.Elements.Add(new IdentificationID(node, this.RecordType));
        }
        else if (node.Name != SharedConstants.CommentId)
        {
  // Other children, except those named SharedConstants.CommentId, are stored as UndefinedElement
  // under this element's Info.
  this.Elements.Add(new UndefinedElement(node, Info, this.RecordType));
        }
      }
    }
    #endregion
  } // end class Type12_Type22CrossReferenceIdentification_2013
}
