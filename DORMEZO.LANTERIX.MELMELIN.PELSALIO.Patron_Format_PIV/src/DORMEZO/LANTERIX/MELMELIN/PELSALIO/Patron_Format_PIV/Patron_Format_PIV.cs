/*
 * Describes the PIV patron format of a CBEFF header as a list of fourteen field objects. Parse
 * builds every field from the input buffer and appends it to Fields, SetupAvailableFields lists
 * one fresh empty instance of each field type, and GetTemplate fills Fields with those instances
 * and gives each its default data. The Specified properties then find particular fields in Fields
 * by type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Patron_Format_PIV
{
    /// <summary>
    /// Each XmlInclude names one concrete Field subclass so XmlSerializer can write and read the
    /// lists of base-typed Field objects; a new field type would need an entry here as well as in
    /// Parse and SetupAvailableFields.
    /// </summary>
    [XmlInclude(typeof (BiometricType))]
    [XmlInclude(typeof (SB_Length))]
    [XmlInclude(typeof (BDB_FormatOwner))]
    [XmlInclude(typeof (BDB_FormatType))]
    [XmlInclude(typeof (BiometricCreationDate))]
    [XmlInclude(typeof (ValidityPeriod))]
    [XmlInclude(typeof (BDB_Length))]
    [XmlInclude(typeof (BiometricDataType))]
    [XmlInclude(typeof (BiometricDataQuality))]
    [XmlInclude(typeof (Creator))]
    [XmlInclude(typeof (FASC_N))]
    [XmlInclude(typeof (Reserved))]
    [XmlInclude(typeof (SBH_SecurityOptions))]
    [XmlInclude(typeof (PatronHeaderVersion))]
    public class Patron_Format_PIV : PatronFormat
    {
        #region Constructors and Finalizers

        /// <summary>
        /// Starting with empty lists lets Parse, SetupAvailableFields and GetTemplate add to them
        /// without null checks.
        /// </summary>
        public Patron_Format_PIV()
        {
            Fields = new List<Field>();
            AvailableFields = new List<Field>();
            Results = new List<Library.Classes.Result>();
        }
        #endregion

        #region Overrides of PatronFormat

        public override eBIRType BIRType
        {
            get { return eBIRType.ACTIVE; }
        }

        public override string Name
        {
            get { return "CBEFF Header Patron Format PIV"; }
        }

        /// <summary>
        /// These lookups return the first matching field from GetFirstFieldByType; XmlIgnore keeps
        /// the first three out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public override Field Specified_Bdb_Length
        {
            get { return GetFirstFieldByType(typeof (BDB_Length)); }
        }

        [XmlIgnore]
        public override Field Specified_Sb_Length
        {
            get { return GetFirstFieldByType(typeof (SB_Length)); }
        }

        [XmlIgnore]
        public override Field SpecifiedBiometricType
        {
            get { return GetFirstFieldByType(typeof (BiometricType)); }
        }

        public override Field SpecifiedBiometricDataType
        {
            get { return GetFirstFieldByType(typeof (BiometricDataType)); }
        }

        public override Field SpecifiedFormatType
        {
            get { return GetFirstFieldByType(typeof (BDB_FormatType)); }
        }

        public override Field SpecifiedFormatOwner
        {
            get { return GetFirstFieldByType(typeof (BDB_FormatOwner)); }
        }

        public override Field SpecifiedQuality
        {
            get { return GetFirstFieldByType(typeof (BiometricDataQuality)); }
        }

        public override ulong Parse(byte[] data, ulong index)
        {
            // Every field is built from the same offset, index plus Size, and the fields are added
            // in a fixed order that matches SetupAvailableFields.
            Fields.Add(new PatronHeaderVersion(data, index + Size));
            Fields.Add(new SBH_SecurityOptions(data, index + Size));
            Fields.Add(new BDB_Length(data, index + Size));
            Fields.Add(new SB_Length(data, index + Size));
            Fields.Add(new BDB_FormatOwner(data, index + Size));
            Fields.Add(new BDB_FormatType(data, index + Size));
            Fields.Add(new BiometricCreationDate(data, index + Size));
            Fields.Add(new ValidityPeriod(data, index + Size));
            Fields.Add(new BiometricType(data, index + Size));
            Fields.Add(new BiometricDataType(data, index + Size));
            Fields.Add(new BiometricDataQuality(data, index + Size));
            Fields.Add(new Creator(data, index + Size));
            Fields.Add(new FASC_N(data, index + Size));
            Fields.Add(new Reserved(data, index + Size));
            // The returned value is the same index plus Size that was given to each field.
            return index + Size;
        }

        public override void SetupAvailableFields()
        {
            // Clearing first keeps repeated calls from piling up duplicate entries.
            AvailableFields.Clear();
            AvailableFields.Add(new PatronHeaderVersion());
            AvailableFields.Add(new SBH_SecurityOptions());
            AvailableFields.Add(new BDB_Length());
            AvailableFields.Add(new SB_Length());
            AvailableFields.Add(new BDB_FormatOwner());
            AvailableFields.Add(new BDB_FormatType());
            AvailableFields.Add(new BiometricCreationDate());
            AvailableFields.Add(new ValidityPeriod());
            AvailableFields.Add(new BiometricType());
            AvailableFields.Add(new BiometricDataType());
            AvailableFields.Add(new BiometricDataQuality());
            AvailableFields.Add(new Creator());
            AvailableFields.Add(new FASC_N());
            AvailableFields.Add(new Reserved());
        }

        /// <summary>
        /// This method should set a Patron format to the base, minimum requirements.
        /// </summary>
        public override void GetTemplate()
        {
            Fields.Clear();
            SetupAvailableFields();
            // AddRange copies references, so afterwards Fields and AvailableFields hold the same
            // field objects and a change to one field's data shows in both lists.
            Fields.AddRange(AvailableFields);
            // Fields without their own GetTemplate, such as Creator, fall back to the base Field
            // behaviour.
            foreach (Field element in Fields)
                element.GetTemplate();
        }
        #endregion
    }
}
