/*
 * Maps a PartyCategory XML element and its child elements into element objects, then checks the
 * category codes. The constructor that takes an XElement stores it and calls Parse.
 * ElementRefiners gives the factory used for each known child name: OrganizationCategory,
 * UnitCategory and UnitLocation. Of these, only OrganizationCategory is listed as mandatory. When
 * Test runs, each child first runs its base checks; OrganizationCategory and UnitCategory then add
 * one membership result each, while UnitLocation adds no check of its own.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems.PartyCategoryType.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems.PartyCategoryType
{
    public sealed class PartyCategory : ContainerElement
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "PartyCategory", 
                Xml_Namespace.DNADataRecord_ed3
            );

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor generates a new instance of the PartyCategory class.
        /// </summary>
        public PartyCategory()
        {
            Results = [];
            // Only OrganizationCategory is required here; UnitCategory and UnitLocation may be
            // absent without breaking this list.
            MandatoryElements =
            [
                OrganizationCategory.Info
            ];
        }

        /// <summary>
        /// This constructor generates a new instance of the PartyCategory class.
        /// from a root XML element.
        /// </summary>
        /// <param name="root">The root XML element containing the data to map to this instance.</param>
        public PartyCategory(System.Xml.Linq.XElement root) : this()
        {
            // Through this(), Results and MandatoryElements are already set before RootNode is
            // assigned and Parse runs. Unlike some sibling containers, this constructor takes no
            // prefix and leaves Namespace unset.
            this.RootNode = root;
            this.Parse();
            return;
        }

        #endregion

		#region Element Refiner

        /// <summary>
        /// Because this is an expression-bodied property, every read builds a fresh dictionary.
        /// Each key is the child's Info.Name and each value constructs the matching element class.
        /// </summary>
        public override Dictionary<string, Func<System.Xml.Linq.XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<System.Xml.Linq.XElement, string, Element>>()
        {
            {
                OrganizationCategory.Info.Name,
                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    // The prefix argument is ignored. The child only stores its XElement and
                    // parses nothing further.
                    return new OrganizationCategory(child);
                }
            },
            {
                UnitCategory.Info.Name,
                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    return new UnitCategory(child);
                }
            },
            {
                UnitLocation.Info.Name,
                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    return new UnitLocation(child);
                }
            }
        };

        #endregion
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems.PartyCategoryType.Elements
{
    /// <summary>
    /// A leaf element whose text content must be one of a fixed set of single-letter codes.
    /// </summary>
    public class OrganizationCategory : ValueElement
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "OrganizationCategory", 
                Xml_Namespace.DNADataRecord_ed3
            );

        #endregion
        #region Constructors

        public OrganizationCategory()
        {
            this.Results = [];
        }

        public OrganizationCategory(System.Xml.Linq.XElement root) : this()
        {
            this.RootNode = root;
        }

        #endregion

		public override void Test()
		{
			base.Test();

            // The membership result is appended after any results added by base.Test, so there is
            // exactly one such result per Test call.
            this.Results.Add(ValueTest());
			
			return;
		}
		
		
		private Result ValueTest()
		{
			string[] memberOfList = new string[] {"G","I","O", "U"};
			// The comparison reads RootNode.Value, the element's text content, rather than a
			// parsed field. For example, "O" is in the list, while "X" is not among the four
			// codes.
			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, "Table 8 Valid Values for Organization Category - Is Value Present EQ Allowed Value?", this.RootNode.Value, memberOfList);
		}
    }

    public class UnitCategory : ValueElement
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "UnitCategory", 
                Xml_Namespace.DNADataRecord_ed3
            );

        #endregion
        #region Constructors

        public UnitCategory()
        {
            this.Results = [];
        }

        public UnitCategory(System.Xml.Linq.XElement root) : this()
        {
            this.RootNode = root;
        }

        #endregion

		public override void Test()
		{
			base.Test();

            this.Results.Add(ValueTest());
			
			return;
		}

        private Result ValueTest()
		{
			// UnitCategory allows five codes. "O" and "U" appear in both this list and the
			// OrganizationCategory list, but "L", "R" and "M" are allowed only here.
			string[] memberOfList = new string[] {"L","R","M", "O", "U"};
			return AssertTest.MemberOf(Library.Enumerations.eLevel.L1, "Table 9 Valid Values for Unit Category - Is Value Present EQ Allowed Value?", this.RootNode.Value, memberOfList);
		}
    }


    public class UnitLocation : ValueElement
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "UnitLocation", 
                Xml_Namespace.DNADataRecord_ed3
            );

        #endregion
        #region Constructors

        public UnitLocation()
        {
            this.Results = [];
        }

        public UnitLocation(System.Xml.Linq.XElement root) : this()
        {
            this.RootNode = root;
        }

        #endregion

		/// <summary>
		/// UnitLocation is accepted by the parent's refiners, but its Test adds nothing beyond what
		/// base.Test adds.
		/// </summary>
		public override void Test()
		{
			base.Test();
			
			return;
		}
    }
}
