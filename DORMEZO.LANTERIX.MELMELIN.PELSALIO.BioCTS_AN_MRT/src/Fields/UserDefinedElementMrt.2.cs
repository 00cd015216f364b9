namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
  using System.Linq;
  using System.Text;
  using System.Xml.Linq;
  using System.Xml.Serialization;

  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
  using Xml_Information = global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;

  /// <summary>
  /// These includes let the serializer write the nested element, result and builder types held by
  /// this element.
  /// </summary>
  [XmlInclude(typeof(StringBuilder))]
  [XmlInclude(typeof(UserDefinedElementMrt))]
  [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result))]
  [XmlInclude(typeof(UserDefinedElement))]

  /// <summary>
  /// A class that holds parsed user defined elements.
  /// </summary>
  public class UserDefinedElementMrt : UserDefinedElement
  {
    /// <summary>
    /// The element that contains information about this container element.
    /// </summary>
    private readonly Xml_Information ParentElement;

    /// <summary>
    /// A variable that holds on to the associated field definition
    /// element.
    /// </summary>
    private readonly FieldDef _fieldDef;

    /// <summary>
    /// Initializes a new instance of the <see cref="UserDefinedElementMrt" /> class.
    /// </summary>
    /// <param name="root">
    /// The incoming node that should match the given element.
    /// </param>
    /// <param name="parentInfo">The parent information element.</param>
    /// <param name="fldDef">The field definition element.</param>
    /// <param name="recType">The record type of the parent.</param>
    /// <exception cref="ElementParseException">Root node for {0} is null.</exception>
    public UserDefinedElementMrt(XElement root, Xml_Information parentInfo, uint recType, FieldDef fldDef)
        : base(root, recType)
    {
      // The field definition is stored before Initialize runs, because the titles built while
      // refining depend on it.
      this._fieldDef = fldDef;
      ParentElement = parentInfo;
      Initialize();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserDefinedElementMrt" /> class.
    /// </summary>
    /// <param name="root">The incoming node that should match the given element.</param>
    /// <param name="parentInfo">The parent information element.</param>
    /// <param name="recType">The record type of the parent.</param>
    /// <exception cref="ElementParseException">Root node for {0} is null.</exception>
    public UserDefinedElementMrt(XElement root, Xml_Information parentInfo, uint recType)
        : base(root, recType)
    {
      // Without a field definition, the titles fall back to the base test title.
      ParentElement = parentInfo;
      Initialize();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserDefinedElementMrt"/> class.
    /// </summary>
    public UserDefinedElementMrt()
    {
    }

    /// <summary>
    /// Gets the title of this structure for testing.
    /// </summary>
    public override string TestTitle
    {
      get
      {
        // All three parts must be present, otherwise the base title is used.
        if ((_fieldDef != null) && (_fieldDef.Ele_FieldID != null) && (_fieldDef.Ele_FieldRef != null))
        {
          return string.Format("[{0}][{1}]", _fieldDef.Ele_FieldID.Value, _fieldDef.Ele_FieldRef.GetValueRaw(false));
        }

        return base.TestTitle;
      }
    }

    /// <summary>
    /// Gets the title of this result.
    /// </summary>
    public override string Title
    {
      get
      {
        if ((_fieldDef != null) && (_fieldDef.Ele_FieldID != null) && (_fieldDef.Ele_FieldRef != null))
        {
          // Example: field ID 14 with reference 5 on node "x:Y" gives "[14][5]<x:Y>".
          return string.Format("[{0}][{1}]<{2}>", _fieldDef.Ele_FieldID.Value, _fieldDef.Ele_FieldRef.GetValueRaw(false), RootNode.FullyQualifiedName());
        }

        // With no field definition this returns the test title, not a base Title.
        return base.TestTitle;
      }
    }

    /// <summary>
    /// Attempts to refine the whole node list into strictly defined
    /// subelements.
    /// </summary>
    public override void Refine()
    {
      // Comment nodes are skipped so they never become user-defined child elements.
      foreach (var child in this.RootNode.Elements().Where(child => child.FullyQualifiedName() != SharedConstants.CommentId))
      {
        // Children get no field definition, so their titles always fall back to the base title.
        Elements.Add(new UserDefinedElementMrt(child, ParentElement, RecordType));
      }
    }

    /// <summary>
    /// A method that type casts the parent result.
    /// </summary>
    protected void Initialize()
    {
      // Refine has to run first, because the loop below walks the children it creates.
      Refine();
      foreach (var element in Elements)
      {
        element.ResultsFormatter = this.ResultsFormatter;
        if (element.Results.Any())
        {
          // Only children that already hold results are converted to the MRT result form.
          ResultMrt.ConvertToMrtResults(element.Results, null);
        }
      }
    }
  }
}
