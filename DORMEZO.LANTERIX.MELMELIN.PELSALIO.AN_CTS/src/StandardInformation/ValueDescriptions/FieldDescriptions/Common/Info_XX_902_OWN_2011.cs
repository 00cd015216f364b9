namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

  #region Class Info_XX_902_OWN_2011

  /// <summary>
  /// The Info_XX_902_OWN_2011 Class.
  /// </summary>
  public class Info_XX_902_OWN_2011 : ValueDescriptions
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
    /// Initializes a new instance of the <see cref="Info_XX_902_OWN_2011" />
    /// class.
    /// </summary>
    public Info_XX_902_OWN_2011()
    {

    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_902_OWN_2011" />
    /// class.
    /// </summary>
    /// <param name="recordType">Type of the record.</param>
    public Info_XX_902_OWN_2011(uint recordType)
    {
      // The field number is fixed at 902, which the processing, name/version and time descriptions
      // also use. Only Mnemonic ("OWN") tells these entries apart.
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
        // Each read builds a new constraint object. A value must be one to 64 Unicode characters,
        // so a 65-character owner fails the length check.
        return new CharacterConstraints(minLength: 1,
                                      maxLength: 64,
                                      charTypeSpecified: new Unicode());
      }
    }

    /// <summary>Value Constraint.</summary>
    public override ValueConstraints ValueConstraints
    {
      get
      {
        // The value is a String checked by the Opaque test, the same pairing as the other
        // free-text 902 entries.
        return new ValueConstraints(valType: eValueType.String,
                                    valTestSpecified: new Opaque());
      }
    }
    #endregion

    #region Overridden Properties
    /// <summary>
    /// Field mnemonic.
    /// </summary>
    public override string Mnemonic { get { return "OWN"; } }

    /// <summary>
    /// Field conditional code.
    /// </summary>
    public override eCondition CondCode { get { return eCondition.Mandatory; } }

    /// <summary>
    /// Field content description.
    /// </summary>
    public override string ContentDescription { get { return "Algorithm Owner"; } }

    /// <summary>
    /// Tag number for the Field.
    /// </summary>
    public override uint FieldNumber { get { return 902; } }

    /// <summary>
    /// Type of Tag the Field resides in.
    /// </summary>
    public override uint RecordType { get { return RecType; } }
    #endregion
  }
  #endregion
}
