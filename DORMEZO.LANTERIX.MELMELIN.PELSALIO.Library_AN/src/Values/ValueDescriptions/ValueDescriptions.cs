/*
 * Abstract base for a field's value description. Subclasses supply the character and value
 * constraints and the record type, field number and mnemonic that identify the field, and this
 * class turns those into test titles and test names.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions
{
    public abstract class ValueDescriptions : IFieldDescriptors
    {
        #region Base Members...

        public abstract CharacterConstraints CharFormat { get; }

        public abstract ValueConstraints.ValueConstraints ValueConstraints { get; }

        public abstract string Mnemonic { get; }

        public abstract UInt32 RecordType { get; }

        public abstract UInt32 FieldNumber { get; }

        public abstract String ContentDescription { get; }
        public abstract eCondition CondCode { get; }

        #endregion

        #region Interface Members...

        public virtual Boolean AllowLeadingZeros { get; set; }

        /// <summary>
        /// With prefix "P" and test name "Len" the title below becomes "P-2.005-ABC-Len"; a null
        /// prefix leaves off the leading part and its hyphen.
        /// </summary>
        public virtual String TestNameFormat(String testName, String testPrefix = null)
        {
            var prefixFormat = testPrefix == null ? String.Empty : String.Format("{0}-", testPrefix);
            return String.Format("{0}{1}-{2}", prefixFormat, TestTitle(), testName);
        }

        /// <summary>
        /// Example: record type 2, field 5 and mnemonic "ABC" give "2.005-ABC"; an empty mnemonic
        /// drops the hyphen, giving "2.005".
        /// </summary>
        public virtual String TestTitle()
        {
            return String.Format("{0}.{1:000}{2}", RecordType, FieldNumber,
                Mnemonic == String.Empty ? String.Empty : "-" + Mnemonic);
        }

        #endregion
    }
}
