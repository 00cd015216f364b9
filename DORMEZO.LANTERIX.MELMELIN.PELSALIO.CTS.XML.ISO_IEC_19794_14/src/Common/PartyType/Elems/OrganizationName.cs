/*
 * Wraps the OrganizationName child of PartyType, the one element PartyType lists as mandatory.
 * Test runs the inherited value checks and then adds exactly one result stating whether the value
 * is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.PartyType.Elems
{
    public class OrganizationName : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("OrganizationName", Xml_Namespace.DNADataRecord);

        public OrganizationName()
        {
            Results = new List<Result>();
        }

        public OrganizationName(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();

            // Added after base.Test, so this result follows any that the base records.
            R_332_Value_Not_Null_Or_Empty();
        }

        private void R_332_Value_Not_Null_Or_Empty()
        {
            // Null or "" records an Error. Any other value records Ok, including a whitespace-only
            // value such as " ", because that string is neither null nor empty.
            if (String.IsNullOrEmpty(Value))
            {
                Results.Add(new Result(eLevel.L1,
                    "Quality Check Plan R-091 - OrganizationName cannot be null or zero-length string, and must contain text",
                    eResult.Error,
                    "OrganizationName was null or zero-length string."));
            }
            else
            {
                Results.Add(new Result(eLevel.L1,
                    "Quality Check Plan R-091 - OrganizationName cannot be null or zero-length string, and must contain text",
                    eResult.Ok,
                    ""));
            }
        }

    }

}
