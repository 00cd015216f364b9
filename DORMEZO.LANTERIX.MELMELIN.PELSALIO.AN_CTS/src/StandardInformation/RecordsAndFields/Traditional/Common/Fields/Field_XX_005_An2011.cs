/*
 * Represents a 2011-layout tagged field whose value must be a valid local date. The constructor
 * copies an existing field and sets its mnemonic and description, the value descriptions are built
 * from those, and Test adds a date check after the base tests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Common.Fields
    {
    [XmlInclude(typeof(Info_XX_005_2011))]
    public class Field_XX_005_An2011 : ValueTaggedField
        {
        public Field_XX_005_An2011() : base() { }
        public Field_XX_005_An2011(Library_AN.Fields.TaggedField baseField, string mnem, string desc) : base(baseField)
            {
            Mnemonic           = mnem;
            ContentDescription = desc;
            }

        /// <summary>
        /// A new description object is built on each access from the current RecordType, Mnemonic
        /// and ContentDescription, so later changes to these are reflected.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_XX_005_2011(RecordType, Mnemonic, ContentDescription); } }

        public override void Test()
            {
            base.Test();

            Results.Add(TestDate());
            }

        /// <summary>
        /// Virtual, so a derived field can replace the date check while keeping the base tests.
        /// </summary>
        protected virtual Result TestDate()
            {
            return ValueContainerTester.TestValidLocalDate(this, "");
            }
        }
    }
