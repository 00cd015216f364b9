using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged
{
    /// <summary>
    /// An information item tested against its value description (character format, count and
    /// value constraints), in the same order as ValueSubField.
    /// </summary>
    public class InformationItem : Library_AN.Fields.InformationItem, IHasValueDescription
    {
        /// <summary>
        /// Not serialized. Test records nothing while this is null.
        /// </summary>
        [XmlIgnore]
        public virtual ValueDescriptions ValueDescriptions { get; set; }

        public InformationItem()
        {
        }

        public InformationItem(IInformationItem item)
            : base(item)
        {
        }

        public InformationItem(IInformationItem item, ValueDescriptions valueDescriptions)
            : base(item)
        {
            SetValueDescriptions(valueDescriptions);
        }

        /// <summary>
        /// Sets the description the item is tested against (subclasses call it from their
        /// constructors).
        /// </summary>
        public void SetValueDescriptions(ValueDescriptions valueDescriptions)
        {
            ValueDescriptions = valueDescriptions;
            // As ValueTaggedField: an absent optional or dependent item then reports only that it is not present.
            CondCode = valueDescriptions.CondCode;
        }

        public override string TestTitle
        {
            get
            {
                // Example: record type 10, field 3, mnemonic IMP gives "10.003-IMP". Without a
                // description the base title is kept.
                if (ValueDescriptions == null) return base.TestTitle;
                return string.Format("{0}.{1:000}{2}", ParentRecordType, ParentFieldNumber,
                    string.IsNullOrEmpty(ValueDescriptions.Mnemonic) ? string.Empty : string.Format("-{0}", ValueDescriptions.Mnemonic));
            }
        }

        public virtual Result TestValue()
        {
            return TraditionalCts.ValueContainerTester.TestValue(this);
        }

        public virtual Result TestCharType()
        {
            return TraditionalCts.ValueContainerTester.TestCharType(this);
        }

        public virtual Result TestCharCount()
        {
            return TraditionalCts.ValueContainerTester.TestCharCount(this);
        }

        public override void Test()
        {
            if (ValueDescriptions == null)
            {
                return;
            }
            TraditionalCts.ValueContainerTester.AddTestLeadingZeros(this);
            Results.Add(TestCharType());
            Results.Add(TestCharCount());
            TraditionalCts.ValueContainerTester.AddCtrlCharTest(this);
            if (!(ValueDescriptions.ValueConstraints.ValueTest is Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests.Complex))
            {
                Results.Add(TestValue());
            }
        }
    }
}
