/*
 * Covers items and binary fields marked as undefined, with condition Unknown and the placeholder
 * mnemonic; each adds one Error result when tested. UndefinedInformationItem copies data and
 * parent location from another item and builds its own result, while UndefinedBinaryField gets its
 * result from FieldLevelTests.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    public class UndefinedInformationItem : InformationItem
    {
        public UndefinedInformationItem()
        {
            // needed for serialization
        }

        /// <summary>
        /// The base copy constructor copies only Data, ParentRecordType and ParentFieldNumber, so
        /// description, mnemonic and condition are set here.
        /// </summary>
        public UndefinedInformationItem(IInformationItem ii) : base(ii)
        {
            ContentDescription = "Undefined Information Item";
            Mnemonic = MissingMnemonic;
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            // CondCode Unknown is neither Optional nor Dependent, so the base Results getter
            // returns the stored list and this Error is kept even when Data is empty.
            Results.Add(UndefinedInformationItemPresent(this));
        }

        protected Result UndefinedInformationItemPresent(InformationItem ii, string description = "")
        {
            // For record type 2, field 5 and mnemonic ??? the name is
            // 2.005-???-InformationItemNotDefined; an empty description selects the default text.
            var name = ii.TestNameFormat("InformationItemNotDefined");
            var descriptionString = description == string.Empty
                                        ? "This information item is undefined and shall not be present."
                                        : description;

            return new Result(eLevel.L1, name, eResult.Error, descriptionString);
        }
    }

    [XmlInclude(typeof (BinaryInformationItem))]
    public class UndefinedBinaryField : BinaryField
    {
        public UndefinedBinaryField()
        {
        }

        public UndefinedBinaryField(System.Collections.Generic.IList<byte> data)
            : base(data, 0, 1, (uint?)null)
        {
            Mnemonic = MissingMnemonic;
            CondCode = eCondition.Unknown;
            ContentDescription = "Undefined Binary Field";
        }

        public UndefinedBinaryField(System.Collections.Generic.IList<byte> data, uint recType, uint fldNum)
            : base(data, 0, 1, (uint?)null)
        {
            RecordType = recType;
            FieldNumber = fldNum;
            Mnemonic = MissingMnemonic;
            CondCode = eCondition.Unknown;
            ContentDescription = "Undefined Binary Field";
        }

        public override void Test()
        {
            base.Test();
            

            Results.Add(FieldLevelTests.UndefinedFieldPresent(this));
        }
    }


}
