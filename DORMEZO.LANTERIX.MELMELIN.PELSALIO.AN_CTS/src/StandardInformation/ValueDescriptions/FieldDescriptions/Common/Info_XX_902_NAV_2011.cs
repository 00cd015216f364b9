namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

  #region Class Info_XX_902_NAV_2011

  /// <summary>
  /// The Info_XX_902_NAV_2011 Class.
  /// </summary>
  public class Info_XX_902_NAV_2011 : ValueDescriptions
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
    /// Initializes a new instance of the <see cref="Info_XX_902_NAV_2011" />
    /// class.
    /// </summary>
    public Info_XX_902_NAV_2011()
    {

    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_902_NAV_2011" />
    /// class.
    /// </summary>
    /// <param name="recordType">Type of the record.</param>
    public Info_XX_902_NAV_2011(uint recordType)
    {
      // The field number is fixed at 902, which the processing, owner and time descriptions also
      // use. Only Mnemonic ("NAV") tells these entries apart, so it must stay distinct among them.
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
        // and an empty value fails the minimum.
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
    public override string Mnemonic { get { return "NAV"; } }

    /// <summary>
    /// Field conditional code.
    /// </summary>
    public override eCondition CondCode { get { return eCondition.Mandatory; } }

    /// <summary>
    /// Field content description.
    /// </summary>
    public override string ContentDescription { get { return "Processing Algorithm Name / Version"; } }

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

  #region Class Info_XX_902_NAV_2013

  /// <summary>
  /// The Info_XX_902_NAV_2013 Class.
  /// </summary>
  public class Info_XX_902_NAV_2013 : Info_XX_902_NAV_2011
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_902_NAV_2013" />
    /// class.
    /// </summary>
    public Info_XX_902_NAV_2013()
    {

    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_902_NAV_2013" />
    /// class.
    /// </summary>
    /// <param name="recordType">Type of the record.</param>
    public Info_XX_902_NAV_2013(uint recordType)
      :
      base(recordType)
    {
    }

    #endregion Constructors

    #region Overriden Components

    /// <summary>Character Constraint.</summary>
    public override CharacterConstraints CharFormat
    {
      get
      {
        // The 2013 description passes no maximum length in place of 64, so only the one-character
        // minimum remains here. The value test, Mandatory status, mnemonic and field number 902
        // are all inherited from the 2011 class.
        return new CharacterConstraints(minLength: 1,
                                      maxLength: null,
                                      charTypeSpecified: new Unicode());
      }
    }
    #endregion
  }
  #endregion
}
