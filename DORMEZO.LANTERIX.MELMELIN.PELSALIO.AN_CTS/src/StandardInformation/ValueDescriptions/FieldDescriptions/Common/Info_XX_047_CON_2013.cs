namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

  #region Class Info_XX_047_CON_2013

  /// <summary>
  /// The Info_XX_047_CON_2013 Class.
  /// </summary>
  public class Info_XX_047_CON_2013 : ValueDescriptions
  {
    #region Private Attributes

    /// <summary>
    /// Holds the record type passed to the constructor. RecordType returns it unchanged, and the
    /// parameterless constructor leaves it at zero.
    /// </summary>
    private uint pRecType;

    #endregion Private Attributes

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_047_CON_2013" />
    /// class.
    /// </summary>
    public Info_XX_047_CON_2013()
    {

    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_047_CON_2013" />
    /// class.
    /// </summary>
    /// <param name="recordType">Type of the record.</param>
    public Info_XX_047_CON_2013(uint recordType)
    {
      // Only the record type varies between instances. FieldNumber is always 47 and Mnemonic is
      // always "CON", and the field is Optional.
      this.RecType = recordType;
    }

    #endregion Constructors

    #region Properties

    /// <summary>
    /// Records the type.
    /// </summary>
    [XmlIgnore()]
    private uint RecType
    {
      get { return pRecType; }
      set { pRecType = value; }
    }

    #endregion Properties

    #region Overriden Components

    /// <summary>Character Constraint.</summary>
    public override CharacterConstraints CharFormat
    {
      get
      {
        // Each read builds a new constraint object. A name must be one to 1000 Unicode characters,
        // the widest fixed limit among these free-text fields, and an empty value fails the
        // minimum.
        return new CharacterConstraints(minLength: 1,
                                        maxLength: 1000,
                                        charTypeSpecified: new Unicode());
      }
    }

    /// <summary>Value Constraint.</summary>
    public override ValueConstraints ValueConstraints
    {
      get
      {
        // The value is a String checked by the Opaque test, the same pairing as the comment and
        // 902 free-text fields.
        return new ValueConstraints(valType: eValueType.String,
                                    valTestSpecified: new Opaque());
      }
    }
    #endregion

    #region Overridden Properties
    /// <summary>
    /// Field mnemonic.
    /// </summary>
    public override string Mnemonic { get { return "CON"; } }

    /// <summary>
    /// Field conditional code.
    /// </summary>
    public override eCondition CondCode { get { return eCondition.Optional; } }

    /// <summary>
    /// Field content description.
    /// </summary>
    public override string ContentDescription { get { return "Capture Organization Name"; } }

    /// <summary>
    /// Tag number for the Field.
    /// </summary>
    public override uint FieldNumber { get { return 47; } }

    /// <summary>
    /// Type of Tag the Field resides in.
    /// </summary>
    public override uint RecordType { get { return RecType; } }
    #endregion
  }
  #endregion
}
