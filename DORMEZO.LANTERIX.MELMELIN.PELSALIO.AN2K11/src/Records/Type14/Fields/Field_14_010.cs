/*
 * Reuses the common capture image type field for Type-14 records, changing only its condition
 * after the base constructor has run.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    //PELSALIO Latent Capture Image Type
    public class Field_14_010 : Common.Fields.Field_XX_010
    {
        public Field_14_010() { }
        public Field_14_010(Classes.Tagged.Field baseField) : base(baseField)
        {
            // Set after base(baseField), so it overrides whatever condition the base constructor
            // assigned; the parameterless constructor leaves it untouched.
            Condition = eCondition.Dependent;
        }
    }
}
