using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common
{
  using System.Xml.Serialization;

  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
  using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

  #region Class Info_XX_YYY_LHC_2011

  /// <summary>
  /// The Info_XX_YYY_LHC_2011 Class.
  /// </summary>
  public class Info_XX_YYY_LHC_2011 : ValueDescriptions
  {
    #region Private Attributes

    /// <summary>
    /// Both the record type and the field number come from the constructor, and the parameterless
    /// constructor leaves both at zero.
    /// </summary>
    private uint pRecType;
    /// <summary>
    /// The field number is not fixed. The same left-coordinate description serves whichever field
    /// number the caller supplies, and FieldNumber returns it unchanged.
    /// </summary>
    private uint pFieldNum;

    #endregion Private Attributes

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_YYY_LHC_2011" />
    /// class.
    /// </summary>
    public Info_XX_YYY_LHC_2011()
    {

    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Info_XX_YYY_LHC_2011" />
    /// class.
    /// </summary>
    /// <param name="recordType">Type of the record.</param>
    /// <param name="fieldNum">The field num.</param>
    public Info_XX_YYY_LHC_2011(uint recordType, uint fieldNum)
    {
      this.RecType = recordType;
      this.FieldNum = fieldNum;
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

    /// <summary>
    /// Fields the num.
    /// </summary>
    [XmlIgnore()]
    private uint FieldNum
    {
      get { return pFieldNum; }
      set { pFieldNum = value; }
    }

    #endregion Properties

    #region Overriden Components

    /// <summary>Character Constraint.</summary>
    public override CharacterConstraints CharFormat
    {
      get
      {
        // The positional arguments are a minimum of one and a maximum of five Numeric characters.
        // Five digits is exactly the width of the upper bound 99999, so the length and range
        // limits agree. For example, "100000" also fails on length.
        return new CharacterConstraints(1,
                                        5, new Numeric()
        );
      }
    }

    /// <summary>Value Constraint.</summary>
    public override ValueConstraints ValueConstraints
    {
      get
      {
        // The value must be a non-negative integer from 0 through 99999, with both ends included.
        // For example, "0" and "99999" pass.
        return new ValueConstraints(eValueType.NonNegativeInteger,
                                    new InclusiveRange("0", "99999"));
      }
    }
    #endregion

    #region Overridden Properties
    /// <summary>
    /// Field mnemonic.
    /// </summary>
    public override string Mnemonic { get { return "LHC"; } }

    /// <summary>
    /// Field conditional code.
    /// </summary>
    public override eCondition CondCode { get { return eCondition.Mandatory; } }

    /// <summary>
    /// Field content description.
    /// </summary>
    public override string ContentDescription { get { return "Left Horizontal Coordinate Value"; } }

    /// <summary>
    /// Tag number for the Field.
    /// </summary>
    public override uint FieldNumber { get { return FieldNum; } }

    /// <summary>
    /// Type of Tag the Field resides in.
    /// </summary>
    public override uint RecordType { get { return RecType; } }
    #endregion
  }

  #endregion
}
