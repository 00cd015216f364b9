using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged
{
#region Classes

    /// <summary>
    /// Information Item class
    /// </summary>
    public class InformationItem : IInformationItem
    {
    #region Members

#region Fields
        private eCondition condition;
        private byte[] data;
        private string description;
        private string mnemonic;
        private List<Result> results;
        private uint parentRecordType;
        private uint parentFieldNumber;

#endregion

#region Properties

        /// <summary>
        /// Condition declared for this item
        /// </summary>
        public eCondition Condition
        {
            get { return condition; }
            set { condition = value; }
        }

        /// <summary>
        /// Byte array of data for this item
        /// </summary>
        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Gets and sets string representation of Data array
        /// </summary>
        public virtual string DataString
        {
            // The getter returns ToString(), so empty data or data over 200 bytes comes back as
            // placeholder text. Reading DataString and assigning it back does not keep the
            // original bytes.
            get
            {
                return ToString();
            }
            set
            {
                Ascii.CharactersInStringToAsciiBytes(value, out byte[] bytes);
                Data = bytes;
            }
        }

        /// <summary>
        /// Description of item
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Gets and sets the combined title for this information item
        /// </summary>
        /// <remarks>
        /// Title is simply the combined strings of mnemonic and description
        /// </remarks>
        public string Title
        {
            get
            {
                return string.Format("{0} {1}", Mnemonic, Description);
            }
            // Assignments are ignored, because Title is always built from Mnemonic and
            // Description.
            set
            {
            }
        }

        /// <summary>
        /// Length of Data field
        /// </summary>
        public uint Length
        {
            get
            {
                // A null Data array gives a length of 0 rather than throwing.
                if (Data == null)
                    return 0;
                else
                    return (uint)Data.Length;
            }
            // Assignments are ignored, because the length always follows the current Data array.
            set
            {
            }
        }

        /// <summary>
        /// Mnemonic for this information item
        /// </summary>
        public string Mnemonic
        {
            get { return mnemonic; }
            set { mnemonic = value; }
        }

        /// <summary>
        /// Gets and sets the current overall result for this information item
        /// </summary>
        /// <remarks>
        /// The default overall result value of an information item is
        /// Pass.  Any result with the result value of Warning or Error will change this
        /// item's overall result value to Fail.
        /// </remarks>
        public eOverallResult OverallResult
        {
            // The result is worked out from Results on every read, so it never goes stale. Any
            // Warning or Error entry gives Fail. An empty list gives Pass.
            get
            {
                // Results must not be null here. Enumerable.Any throws on a null source, and the
                // Results setter accepts null.
                if (Results.Any (result => result.Results == eResult.Error
                                           || result.Results == eResult.Warning))
                    return eOverallResult.Fail;
                return eOverallResult.Pass;
            }
            // Assignments are ignored, because the value always comes from Results.
            set
            {
            }
        }

        /// <summary>
        /// List of test results for this information item
        /// </summary>
        public List<Result> Results
        {
            get { return results; }
            set { results = value; }
        }

        /// <summary>
        /// Record Type of containing record of this item
        /// </summary>
        public uint ParentRecordType
        {
            get { return parentRecordType; }
            set { parentRecordType = value; }
        }

        /// <summary>
        /// Parent field number of containing field
        /// </summary>
        public uint ParentFieldNumber
        {
            get { return parentFieldNumber; }
            set { parentFieldNumber = value; }
        }

#endregion
    #endregion
    #region Constructors and Destructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public InformationItem()
        {
            // Data is left null, so Length is 0 and ToString reports empty data until Data is set.
            Results = new List<Result>();
            Mnemonic = Globals.EmptyString;
            Description = "Data";
        }

        /// <summary>
        /// This constructor sets the Data member to the specified value.
        /// </summary>
        /// <param name="data"></param>
        public InformationItem(byte[] data)
        {
            // The array is stored as passed, and later changes to it show through Data.
            Data = data;
            Results = new List<Result>();
            Mnemonic = Globals.EmptyString;
            Description = "Data";
        }

#endregion

#region Public Methods

        /// <summary>
        /// Placeholder for tests on this item
        /// </summary>
        /// <remarks>
        /// Used by derived classes to perform tests
        /// </remarks>
        public virtual void Test()
        {

        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            StringBuilder strbldr = new StringBuilder();

            // Null and zero-length Data both give the same empty message.
            if (ByteUtilities.IsNullOrEmpty(Data))
            {
                strbldr.Append("Data was Empty");
            }
            else
            {
                // Exactly 200 bytes are still shown. At 201 bytes the placeholder text is returned
                // instead.
                if (Data.Length <= 200)
                    strbldr.Append(Ascii.ToString(Data));
                else
                    strbldr.Append("Data too long to display");
            }

            return strbldr.ToString();
        }

        #endregion
    }

    #endregion
}
