/*
 * Wraps a DnaProfileId element as a NonEmptyStringType and adds quality rule R-102 to its test
 * run. Test runs the base checks first and then appends one section-level PASS or ERROR result,
 * depending on whether Value is null or empty.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed2.Elems.Common.DnaProfileIdBlockType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed2.Elems.Common.DnaProfileIdBlockType.Elems
{
    public class DnaProfileId : NonEmptyStringType
    {
        #region Constructors
        public DnaProfileId()
        {
            Results = new List<Result>();
        }
        /// <summary>
        /// Chaining to this() gives the element-backed instance the same fresh Results list before
        /// RootNode is set.
        /// </summary>
        public DnaProfileId(XElement root)
            : this()
        {
            RootNode = root;
        }
        #endregion

        #region Test
        public override void Test()
        {
            // Base checks run first, so their results come before the R-102 entry in Results.
            base.Test();
            R102_ValueNotNullOrEmpty();
        }
        #endregion

        #region R102 - ValueNotNullOrEmpty()

        private void R102_ValueNotNullOrEmpty()
        {
            // IsNullOrEmpty does not trim, so "" gives ERROR while " " gives PASS. Each call adds
            // one entry, and Results is not cleared here.
            if (string.IsNullOrEmpty(Value))
            {
                Results.Add(new Result(eLevel.SECTION, "Quality Test Plan R-102 - DnaProfileId cannot be null or zero-length string", eResult.ERROR, ""));
            }
            else
            {
                Results.Add(new Result(eLevel.SECTION, "Quality Test Plan R-102 - DnaProfileId cannot be null or zero-length string", eResult.PASS, ""));
            }
        }

        #endregion

        #region Xml_Information Static Class

        public static Xml_Information Info = new Xml_Information("DnaProfileId", Xml_Namespace.DNADataRecord_ed2);

        #endregion
    }
}
