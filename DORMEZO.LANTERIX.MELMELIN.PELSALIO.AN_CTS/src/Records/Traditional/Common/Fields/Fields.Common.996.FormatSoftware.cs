/*
 * Tagged field for user-defined field numbers. The copying constructor labels it user-defined and
 * optional, and tries to replace those labels with names from a matching entry in
 * TraditionalTransaction.UdfOverrideList. Its test adds the generic UserDefined result to the
 * field and, unless the 1x1 shape check returns true, to every subfield and information item as
 * well.
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields
{
    public class UserDefinedTaggedField : TaggedField
    {
        /// <summary>
        /// True only when a matching override entry was found and its names were applied.
        /// </summary>
        protected bool UserDefinedInfoProvided = false;

        public UserDefinedTaggedField()
        {
        }

        public UserDefinedTaggedField(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "User-defined Fields";
            Mnemonic = "UDF";
            // Must follow the two default labels above, so that override names replace them rather
            // than being overwritten; it also reads RecordType, FieldNumber and SubFields, so it
            // runs after the base constructor.
            UserDefinedInfoProvided = AssignUserDefinedInfoIfPossible();
            CondCode = eCondition.Optional;
        }

        public override void Test()
        {
            Results.Add(Classes.Traditional.TraditionalCts.GenericTester.UserDefined());
            // When the shape check returns true, the early return leaves subfields and information
            // items without a UserDefined result.
            if (Classes.Traditional.TraditionalCts.FieldLevelTester.ProperShape_Is1x1(this))
                return;
            foreach (var sf in SubFields)
            {
                sf.Results.Add(Classes.Traditional.TraditionalCts.GenericTester.UserDefined());
                foreach (var ii in sf.InformationItems)
                {
                    ii.Results.Add(Classes.Traditional.TraditionalCts.GenericTester.UserDefined());
                }
            }
        }

        protected virtual bool AssignUserDefinedInfoIfPossible()
        {
            if (TraditionalTransaction.UdfOverrideList == null)
                return false;
            // The first entry matching both this record type and this field number wins; later
            // duplicates are ignored.
            var udfOverride = TraditionalTransaction.UdfOverrideList.FirstOrDefault(udf => udf.RecordType == RecordType && udf.FieldNumber == FieldNumber);
            if (udfOverride == null)
                return false;
            ContentDescription = udfOverride.FieldName;
            Mnemonic = udfOverride.Abbreviation;
            for (var sfIndex = 0; sfIndex < SubFields.Count; sfIndex++)
            {
                var sf = SubFields[sfIndex];
                for (var iiIndex = 0; iiIndex < sf.InformationItems.Count; iiIndex++)
                {
                    // Indices are zero-based, and InfoItems is indexed by item position only, so
                    // every subfield gets the same names: with InfoItems[0] = "NAME", the first
                    // item of the second subfield becomes "Subfield 1 Information Item NAME".
                    var mnemonic = string.Format("Subfield {0} Information Item {1}", sfIndex, iiIndex);
                    if (udfOverride.InfoItems.Count() > iiIndex)
                    {
                        if (udfOverride.InfoItems[iiIndex] != null)
                        {
                            mnemonic = string.Format("Subfield {0} Information Item {1}", sfIndex, udfOverride.InfoItems[iiIndex]);
                        }
                    }
                    sf.InformationItems[iiIndex].Mnemonic = mnemonic;
                }
            }
            return true;
        }
    }
}
