/*
 * Reuses Field_XX_999 for the Type-20 record and overrides only the name. That name is set after
 * the base constructor runs, so it replaces the inherited one, while conditions and checks stay as
 * the shared class defines them.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_999 : Field_XX_999
    {
        public Field_20_999()
            : base()
        { }


        public Field_20_999(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Source Representation Data";
        }



    }
}
