/*
 * Binds an information item to the 2013 value descriptions for item 10.049 and adds a list-count
 * check to its tests. The binding constructor passes the base item and a fresh description object
 * to the base class. Test runs the base checks and then appends the count result.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Primitives;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.ByteArray;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Meta;
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.InfoItems
{
    [XmlInclude(typeof(Info_10_049_LLCL_2013))]
    public class InfoItem_10_049_LLCL_An2013 : InformationItem
    {
        /// <summary>
        /// Normal constructor
        /// </summary>
        public InfoItem_10_049_LLCL_An2013()
            : base()
        {
        }

        /// <summary>
        /// Normal constructor
        /// </summary>
        public InfoItem_10_049_LLCL_An2013(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_10_049_LLCL_2013())
        {
        }

        /// <summary>
        /// Builds a new description object on every get, so callers never share one instance.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_049_LLCL_2013(); } }

        public override void Test()
        {
            base.Test();
            // Added after whatever base.Test recorded, so the list-count result follows the base
            // results.
            Results.Add(TestListCount());
        }

        private Result TestListCount()
        {
            // Counts the item's entries, with '|' passed as the delimiter, against the range 1 to
            // 5. For example, three entries pass and six fail.
            return ValueContainerTester.TestListCount(this, new InclusiveRange("1", "5", false, false), '|');
        }
    }
}
