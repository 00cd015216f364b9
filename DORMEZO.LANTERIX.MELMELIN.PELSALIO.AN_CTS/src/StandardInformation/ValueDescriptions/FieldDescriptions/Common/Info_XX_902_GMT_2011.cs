namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common
{
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

  #region Class Info_XX_902_GMT_2011

  /// <summary>
  /// The Info_XX_902_GMT_2011 Class.
  /// </summary>
  public class Info_XX_902_GMT_2011 : ValueDescriptions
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
    /// Initializes a new instance of the <see cref="Info_XX_902_GMT_2011" />
    /// class.
    /// </summary>
    public Info_XX_902_GMT_2011()
    {

    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_902_GMT_2011" />
    /// class.
    /// </summary>
    /// <param name="recordType">Type of the record.</param>
    public Info_XX_902_GMT_2011(uint recordType)
    {
      // The field number is fixed at 902 and shared with the processing, owner and name/version
      // descriptions. Mnemonic "GMT" tells this entry apart.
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
        // Minimum and maximum are both 15, so the length must be exact: a 14- or 16-character
        // value fails. Digits are allowed, and 'Z' is the only special character permitted.
        return new CharacterConstraints(minLength: 15,
                                        maxLength: 15,
                                        charTypeSpecified: new NumericSpecial(specialChars: new byte[] { (byte)'Z' })
                                        );
      }
    }

    /// <summary>Value Constraint.</summary>
    public override ValueConstraints ValueConstraints
    {
      get
      {
        // Unlike the free-text 902 entries, this value is checked by the Complex test rather than
        // Opaque.
        return new ValueConstraints(valType : eValueType.String,
                                    valTestSpecified : new Complex());
      }
    }
    #endregion

    #region Overridden Properties
    /// <summary>
    /// Field mnemonic.
    /// </summary>
    public override string Mnemonic { get { return "GMT"; } }

    /// <summary>
    /// Field conditional code.
    /// </summary>
    public override eCondition CondCode { get { return eCondition.Mandatory; } }

    /// <summary>
    /// Field content description.
    /// </summary>
    public override string ContentDescription { get { return "Greenwich Mean Time"; } }

    /// <summary>
    /// Tag number for the Field.
    /// </summary>
    public override uint FieldNumber { get { return 902; } }

    /// <summary>
    /// Type of Tag the Field resides in.
    /// </summary>
    public override uint RecordType { get { return RecType; } }

    /// <summary>
    /// Allows Leading Zeros
    /// </summary>
    public override bool AllowLeadingZeros 
    {
      get 
      { 
        // Returns true so that a value whose first digit is 0 is accepted. The value is a
        // fixed-width digit string, not a plain number.
        return true; 
      } 
    }
    #endregion
  }
  #endregion

  #region Class Info_XX_902_GMT_2011_Niem

  /// <summary>
  /// The Info_XX_902_GMT_2011_Niem Class.
  /// </summary>
  public class Info_XX_902_GMT_2011_Niem : Info_XX_902_GMT_2011
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_902_GMT_2011_Niem" />
    /// class.
    /// </summary>
    public Info_XX_902_GMT_2011_Niem()
    {
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_902_GMT_2011_Niem" />
    /// class.
    /// </summary>
    /// <param name="recordType">Type of the record.</param>
    public Info_XX_902_GMT_2011_Niem(uint recordType)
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
        // The variant requires exactly 20 characters, and its special characters come from
        // CharTypeSpecial.UtcChars instead of only 'Z'. The Complex test, leading-zero setting,
        // mnemonic and field number 902 are inherited unchanged.
        return new CharacterConstraints(minLength: 20,
                                        maxLength: 20,
                                        charTypeSpecified: new NumericSpecial(specialChars: CharTypeSpecial.UtcChars())
                                        );
      }
    }



    #endregion

  }
  #endregion
}
