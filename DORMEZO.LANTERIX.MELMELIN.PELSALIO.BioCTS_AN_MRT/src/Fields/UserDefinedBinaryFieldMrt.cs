namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Fields
{
  using System.Xml.Serialization;

  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
  using global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests;

  /// <summary>
  /// These includes let XML serialization handle the base field types and this subtype when they
  /// appear through a base-typed member.
  /// </summary>
  [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.BinaryInformationItem))]
  [XmlInclude(typeof(global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields.BinaryField))]
  [XmlInclude(typeof(UserDefinedBinaryFieldMrt))]

  /// <summary>
  /// A class that holds all binary user defined field encodings.
  /// </summary>
  public class UserDefinedBinaryFieldMrt : BinaryFieldMrt
  {
    /// <summary>
    /// A variable that holds if this user defined field has been defined.
    /// </summary>
    protected bool UserDefinedInfoProvided = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="UserDefinedBinaryFieldMrt" /> class.
    /// </summary>
    /// <param name="baseField"> The base field. </param>
    /// <param name="fldDef">The field definition element.</param>
    /// <param name="parent"> The parent Record. </param>
    /// <param name="fieldPosition">
    /// The field Position is relative to the parent and used for
    /// cross-referencing elements internally.
    /// </param>
    public UserDefinedBinaryFieldMrt(BinaryField baseField, FieldDef fldDef, ITraditionalRecordMrt parent, uint fieldPosition = 1)
        : base(baseField, fldDef, parent, fieldPosition)
    {
      // Every user-defined binary field is reported under this fixed mnemonic and conditional
      // code, whatever the field definition says.
      Mnemonic = "UDF";
      CondCode = eCondition.Dependent;
      // This runs after the mnemonic and condition are set, so the override lookup sees the field
      // in its user-defined form.
      SetUdfOverrideList();
      ContentDescription = "User-defined Binary Field";
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UserDefinedBinaryFieldMrt"/> class.
    /// </summary>
    public UserDefinedBinaryFieldMrt()
    {
    }

    /// <summary>
    /// This method actually performs the tests. Each test
    /// will add specific information to this Fields results.
    /// </summary>
    public override void Test()
    {
      // The base tests run first, and the user-defined presence result is added after them.
      base.Test();
      Results.Add(FieldLevelTests.UserDefinedFieldPresent(this, ""));
    }

    /// <summary>
    /// Checks for and assign UDF override list.
    /// </summary>
    protected void SetUdfOverrideList()
    {
      // The flag records whether an override list was found, so later tests can tell a defined UDF
      // from an undefined one.
      this.UserDefinedInfoProvided = FieldLevelTests.CheckForAndAssignUdfOverrideList(this);
    }
  }
}
