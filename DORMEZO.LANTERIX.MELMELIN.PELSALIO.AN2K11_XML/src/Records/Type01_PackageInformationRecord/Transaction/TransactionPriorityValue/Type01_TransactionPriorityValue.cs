using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionPriorityValue
{
    /// <summary>
    /// Information Needed for indicating the priority of the transaction. 
    /// </summary>
    public class Type01_TransactionPriorityValue : ValueElement
    {
        public Type01_TransactionPriorityValue()
        {
        }

        /// <summary>
        /// Standard Constructor.
        /// </summary>
        /// <param name="root">
        /// Xml Node that contains Transaction Priority Value element.
        /// </param>
        /// <param name="recType">
        /// PELSALIO associated Record Type.
        /// </param>
        /// <exception cref="An2K11_XmlException.">
        /// Standard Exception is thrown if <paramref name="root"/> is null.
        /// </exception>
        public Type01_TransactionPriorityValue(XmlNode root, uint recType)
            : base(
                root, recType,
                new CharacterConstraints(
                    1, 1, new Numeric()))
        {
            // The record type is always set to the Type 1 constant, whatever recType was passed
            // in.
            RecordType = Type01PackageInformationRecord.RecType;
            FieldNumber = 6;

            Mnemonic = "PRY";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        #region Description

        public static readonly Xml_Information Info = new Xml_Information("TransactionPriorityValue", Xml_Namespace.Biom);

        #endregion


        #region Requirements

        /// <summary>
        /// The character constraint allows exactly one numeric character. The range check then
        /// limits the value to 1 through 9, so a zero is rejected even though it is a valid single
        /// digit.
        /// </summary>
        protected override Result TestValue()
        {
            var testName = TestNameFormat(ValueTitle);
            var annotation = GetValueString(AllowWhiteSpace);

            // The bounds are inclusive, so both 1 and 9 pass.
            return AssertTest.InclusiveRange(eLevel.L1, testName, annotation, 1u, 9);
        }

        #endregion
    }
}
