/*
 * Holds raw bytes that are shown as hexadecimal and kept out of text display, plus a user-defined
 * binary field that adds its own result when tested. BinaryInformationItem keeps the
 * InformationItem results and metadata but swaps the text-encoding round trip for hex: the
 * DataString setter parses hex into Data, and the getter hex-encodes Data through ToString.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    public class BinaryInformationItem : InformationItem
    {
      private uint? _numberOfExpectedBytesMax;
      private uint _numberOfExpectedBytesMin;

      public BinaryInformationItem()
      {
        Results = new System.Collections.Generic.List<Library.Classes.Result>();
        SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
      }

      /// <summary>
      /// Data must not be null, because its Length sets both expected byte bounds; a 4-byte array
      /// gives Min 4 and Max 4.
      /// </summary>
      public BinaryInformationItem(byte[] data)
      {
        Data = data;
        Results = new System.Collections.Generic.List<Library.Classes.Result>();
        Mnemonic = string.Empty;
        ContentDescription = "Data";
        SpecifiedCharacterEncoding = CharacterEncoding.eCharacterEncoding.Binary;
        NumberOfExpectedBytesMin = (uint)data.Length;
        NumberOfExpectedBytesMax = (uint)data.Length;
      }

      /// <summary>
      /// Runs the one-argument constructor first, then overwrites the bounds taken from data.Length
      /// with the given ones; a null maximum is stored as null.
      /// </summary>
      public BinaryInformationItem(byte[] data, uint bytesExpectedMin, uint? bytesExpectedMax)
          : this(data)
      {
        NumberOfExpectedBytesMin = bytesExpectedMin;
        NumberOfExpectedBytesMax = bytesExpectedMax;
        }
    public override string DataString
    {
      get { return ToString(); }
      // Expects a hex string, unlike the base setter, which encodes text through
      // SpecifiedCharacterEncoding.
      set
      {
        Data = Hex.HexStringToByteArray(value);
      }
    }

    public override bool IsDisplayable
    {
      get { return false; }
    }

    public uint? NumberOfExpectedBytesMax
    {
      get { return _numberOfExpectedBytesMax; }
      set { _numberOfExpectedBytesMax = value; }
    }

    public uint NumberOfExpectedBytesMin
    {
      get { return _numberOfExpectedBytesMin; }
      set { _numberOfExpectedBytesMin = value; }
    }

    #region Tests
    public override void Test()
    {
      
    }
    #endregion

    public override string ToString()
    {
      string data = string.Empty;
      // Arrays longer than SharedConstants.MaxDataByteDisplayLength are replaced by their byte
      // count instead of being hex-encoded.
      if (Data.Length <= SharedConstants.MaxDataByteDisplayLength)
      {
        data += Hex.ByteArrayToHexString(Data, "");
      }
      else
      {
        data = string.Format("(Data too long to display - {0} bytes)", Data.Length);
      }

      return data;
    }


    }

    /// <summary>
    /// Lets XmlSerializer recognize BinaryInformationItem as a known type when serializing this
    /// field.
    /// </summary>
    [XmlInclude(typeof (BinaryInformationItem))]
    public class UserDefinedBinaryField : BinaryField
    {
        protected bool UserDefinedInfoProvided = false;

        public UserDefinedBinaryField()
        {
        }

        public UserDefinedBinaryField(System.Collections.Generic.IList<byte> data, uint recType, uint fldNum)
            : base(data, 0, 1, (uint?)null)
        {
            RecordType = recType;
            FieldNumber = fldNum;
            Mnemonic = "UDF";
            // The field is Optional, and the override-list check runs only after record type,
            // field number and mnemonic are set.
            CondCode = Enumerations.eCondition.Optional;
            SetUdfOverrideList();
            ContentDescription = "User-defined Binary Field";
        }

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTests.UserDefinedFieldPresent(this));
        }

        /// <summary>
        /// Stores in UserDefinedInfoProvided whether FieldLevelTests found and assigned an override
        /// list for this field.
        /// </summary>
        protected void SetUdfOverrideList()
        {
            UserDefinedInfoProvided = FieldLevelTests.CheckForAndAssignUdfOverrideList(this);
        }
    }
}
