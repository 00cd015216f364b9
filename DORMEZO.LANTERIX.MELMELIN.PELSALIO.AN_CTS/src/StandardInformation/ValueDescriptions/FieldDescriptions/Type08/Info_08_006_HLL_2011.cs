/*
 * Narrows the accepted values of a shared binary description for record type 8, inheriting every
 * other property from Info_XX_006_HLL_2011_Binary.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type08
{
    public class Info_08_006_HLL_2011 : Info_XX_006_HLL_2011_Binary
    {
        /// <summary>
        /// Passes 8 to the base constructor, the same number the other record type 8 descriptions
        /// return as RecordType. How the base uses it is up to the base class.
        /// </summary>
        public Info_08_006_HLL_2011() : base(8) { }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // Two ranges form a set with a gap: a one-point range at 0, then a run starting at
                // 10 and ending at 65535. So any of 1 through 9, such as 5, lies in neither range
                // and is rejected. A new list and constraint are built on every read.
                List<ValueRange> valueRanges = new List<ValueRange> { new ValueRange(0, 0), new ValueRange(10, 65535) };
                return new ValueConstraints(eValueType.NonNegativeInteger, new MemberOfMultipleRanges(valueRanges));
            }
        }
    }
}
