/*
 * Defines the leaf elements of a pedigree member. FatherId and MotherId are attribute elements
 * that register a single "ref" attribute. Gender reuses the common GenderType without changes.
 * PedigreeMemberStatus inherits the status-value check from PedigreeMemberStatusType. Each class
 * exposes a static Info whose name PedigreeMember uses to pick the class for a child element and,
 * for Gender and PedigreeMemberStatus, to require that child.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using System.Collections.Generic;
using System.Xml.Linq;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems
{
    public sealed class FatherId : AttributeElement
    {
        public FatherId()
        {
            Results = new List<Result>();
        }

        public FatherId(XElement root, string typeSpecificPrefix)
            : this() //constructor chaining
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            // Only this two-argument constructor adds "ref". An instance made with the
            // parameterless constructor has whatever Attributes the base gives it.
            Attributes.Add("ref");
        }

        public static Xml_Information Info = new Xml_Information("FatherId", Xml_Namespace.DNADataRecord_ed3);
    }



    public class Gender : DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.GenderType
    {
        public Gender(XElement root, string typeSpecificPrefix)
            : base(root, typeSpecificPrefix)
        {
        }


        public static Xml_Information Info = new Xml_Information("Gender", Xml_Namespace.DNADataRecord_ed3);
    }



    public sealed class MotherId : AttributeElement
    {
        public MotherId()
        {
            Results = new List<Result>();
        }

        public MotherId(XElement root, string typeSpecificPrefix)
            : this() //constructor chaining
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
            // Same rule as FatherId: the attribute name is added only in the XElement constructor.
            Attributes.Add("ref");
        }

        public static Xml_Information Info = new Xml_Information("MotherId", Xml_Namespace.DNADataRecord_ed3);
    }



    public class PedigreeMemberStatus : DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers.Elems.PedigreeMember.Elems.PedigreeMemberStatusType.PedigreeMemberStatusType
    {
        public PedigreeMemberStatus()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// The chain runs the base type's parameterless constructor and then this one, and each
        /// assigns a new Results list, so the list that remains comes from this class.
        /// </summary>
        public PedigreeMemberStatus(XElement root, string typeSpecificPrefix)
            : this() //constructor chaining
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            // Because this override only calls base, the Known/Unknown/Target check in
            // PedigreeMemberStatusType still runs.
            base.Test();
        }

        public static Xml_Information Info = new Xml_Information("PedigreeMemberStatus", Xml_Namespace.DNADataRecord_ed3);
    }
}
