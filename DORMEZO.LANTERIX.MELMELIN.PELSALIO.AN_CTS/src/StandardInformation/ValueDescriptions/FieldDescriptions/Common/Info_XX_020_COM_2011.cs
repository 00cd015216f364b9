namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

  #region Class Info_XX_020_COM_2011

  /// <summary>
  /// The Info_XX_020_COM_2011 Class.
  /// </summary>
  public class Info_XX_020_COM_2011 : ValueDescriptions
  {
    #region Private Attributes

    /// <summary>
    /// Holds the record type passed to the constructor. RecordType returns it unchanged, and the
    /// parameterless constructor leaves it at zero. This lets one class describe the comment field
    /// in any record type.
    /// </summary>
    private uint pRecType;

    #endregion Private Attributes

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_020_COM_2011" />
    /// class.
    /// </summary>
    public Info_XX_020_COM_2011()
    {

    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_020_COM_2011" />
    /// class.
    /// </summary>
    /// <param name="recordType">Type of the record.</param>
    public Info_XX_020_COM_2011(uint recordType)
    {
      // Only the record type varies between instances. FieldNumber is always 20 and Mnemonic is
      // always "COM".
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
        // Each read builds a new constraint object, so changing the returned instance affects no
        // other caller. A value must be one to 126 Unicode characters, so an empty value fails the
        // minimum.
        return new CharacterConstraints(minLength: 1,
                                        maxLength: 126,
                                        charTypeSpecified: new Unicode());
      }
    }

    /// <summary>Value Constraint.</summary>
    public override ValueConstraints ValueConstraints
    {
      get
      {
        // This is the same String and Opaque pairing as the other free-text fields here, so only
        // the length limit and the Optional status set this field apart.
        return new ValueConstraints(valType: eValueType.String,
                                    valTestSpecified: new Opaque());
      }
    }
    #endregion

    #region Overridden Properties
    /// <summary>
    /// Field mnemonic.
    /// </summary>
    public override string Mnemonic { get { return "COM"; } }

    /// <summary>
    /// Field conditional code.
    /// </summary>
    public override eCondition CondCode { get { return eCondition.Optional; } }

    /// <summary>
    /// Field content description.
    /// </summary>
    public override string ContentDescription { get { return "Comment"; } }

    /// <summary>
    /// Tag number for the Field.
    /// </summary>
    public override uint FieldNumber { get { return 20; } }

    /// <summary>
    /// Type of Tag the Field resides in.
    /// </summary>
    public override uint RecordType { get { return RecType; } }
    #endregion
  }
  #endregion
}
