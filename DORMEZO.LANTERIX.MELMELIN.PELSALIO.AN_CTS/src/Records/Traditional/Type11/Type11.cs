using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Invalid;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11
{
    /// <summary>
    /// Lets XmlSerializer recognize InvalidFormat objects where a base type is declared.
    /// </summary>
    [XmlInclude(typeof(InvalidFormat))]
    public class Type11 : FutureRecord
    {
        #region Static Members
        public const int RecordTypeNumber = 11;
        #endregion

        #region Attributes

        /// <summary>
        /// Test results stay out of the XML output.
        /// </summary>
        [XmlIgnore]
        public RecordLevelTests RecordTests = new RecordLevelTests();

        #endregion  // Attributes

        #region Constructors
        public Type11()
        {
            Description = "Voice data (future addition to  the standard)";
            RecordType = RecordTypeNumber;
        }

        public Type11(byte[] input)
            : this()
        {
            // The chained constructor has already set Description and RecordType.
            Data = input;
        }

        #endregion  // Constructors

        #region Refine methods

        /// <summary>
        /// Determines if the tagged field can be refined.  
        /// </summary>
        /// <param name="field">the tagged field in question</param>
        /// <returns>the tagged field, if it cannot be refined to a particular field type; otherwise
        /// a refined field derived from the input field</returns>
        /// <note>Note that if <paramref name="field"/> is an invalid format, then it should not be refined as it has already been refined.
        /// </note>
        public override TaggedField Refine(TaggedField field)
        {
            // An InvalidFormat has already been refined, so it goes back as is rather than being
            // refined a second time.
            if (field is InvalidFormat)
                return field;
            // No field numbers have cases yet, so every field returns unchanged.
            switch (field.FieldNumber)
            {
                // Any fields defined in type 11 may be refined here by
                // calling a constructor for that field which takes a tagged field as
                // and input.
                default:
                    return field;
            }
        }
        #endregion  // Refine methods
    }
}
