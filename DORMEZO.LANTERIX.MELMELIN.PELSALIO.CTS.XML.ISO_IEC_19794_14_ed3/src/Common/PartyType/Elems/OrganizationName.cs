/*
 * Holds a party's OrganizationName value and adds Quality Check Plan rule R-091 on top of the base
 * value checks. PartyType lists this element's Info as its only mandatory child, so this class is
 * where its content is checked.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems
{
    public class OrganizationName: ValueElement
    {
        public OrganizationName()
        {
            base.Results = new List<Result>();
        }

        public OrganizationName(XElement root) : this()
        {
            base.RootNode = root;
        }

        public override void Test()
        {
            base.Test();
            // R-091 runs after base.Test, so its entry comes after any results the base appended.
            this.R_091_Value_Not_Null_Or_Empty();
        }

        private void R_091_Value_Not_Null_Or_Empty()
        {
            // Adds exactly one L1 result per call: Error when Value is null or "", Ok otherwise,
            // e.g. "Lab 4" gives Ok. Calling Test again appends a second entry rather than
            // replacing the first.
            if (string.IsNullOrEmpty(base.Value))
                base.Results.Add(new Result(eLevel.L1, "Quality Check Plan R-091 - OrganizationName cannot be null or zero-length string, and must contain text",
                    eResult.Error, "OrganizationName was null or zero-length string."));
            else
                base.Results.Add(new Result(eLevel.L1, "Quality Check Plan R-091 - OrganizationName cannot be null or zero-length string, and must contain text",
                    eResult.Ok, ""));
        }

        public static Xml_Information Info = new Xml_Information("OrganizationName",
            Xml_Namespace.DNADataRecord_ed3);
    }
}
