/*
 * Reuses the shared Info_XX_016_SHPS_2011 description for record type 20 by passing 20 to its
 * constructor and moving the field number to 17. RecordType is not overridden here, so the 20
 * handed to the base constructor is the only record value this class supplies.
 */
using System;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type20
{
    /// <summary>
    /// Type-20 SHPS
    /// </summary>
    public class Info_20_017_SHPS_2011 : Info_XX_016_SHPS_2011
    {
        public Info_20_017_SHPS_2011() : base(20)
        { }
        /// <summary>
        /// Field Number: 17
        /// </summary>
        public override uint FieldNumber
        {
            get { return 17; }
        }
    }
}
