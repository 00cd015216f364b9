/*
 * Wraps one Type-1 tagged field whose value rules come from Info_01_012_NTR_2011, returned fresh
 * on each ValueDescriptions call. Its Test runs the inherited value tests first and then adds one
 * format result from FormatIsXXDotXX.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type01.Fields
{
    [XmlInclude(typeof(Info_01_012_NTR_2011))]
    public class Field_01_012_An2011 : ValueTaggedField
    {

        #region Constructors

        public Field_01_012_An2011()
        {
        }

        /// <summary>
        /// Copies an already-parsed tagged field into this typed class; the parameterless
        /// constructor only creates an empty instance.
        /// </summary>
        public Field_01_012_An2011(TaggedField baseField) : base(baseField)
        {
        }

        #endregion

        public override ValueDescriptions ValueDescriptions
        {
            get { return new Info_01_012_NTR_2011(); }
        }

        public override void Test()
        {
            base.Test();
            // Runs after base.Test(), so this format result always follows the inherited results
            // in Results.
            this.Results.Add(TraditionalCts.FieldLevelTester.FormatIsXXDotXX(this));
        }
    }
}
