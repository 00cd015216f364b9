using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.DnaProfileIdBlockType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements.Common.ISO3166Alpha2Type;
using FederalStateCode = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.PartyType.Elems.FederalStateCode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.DnaProfileIdBlockType
{
    /// <summary>
    /// A DNA profile identifier block: DnaProfileId is mandatory, and rule R-106 further requires
    /// that at least one of CountryCode, FederalStateCode or OrganizationCode carries a value.
    /// </summary>
    public class DnaProfileIdBlockType : ContainerElement
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "DnaProfileIdBlockType",
                Xml_Namespace.DNADataRecord_ed3
            );

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor generates a new instance of the DnaProfileIdBlockType class.
        /// </summary>
        public DnaProfileIdBlockType()
        {
            this.Results = [];
            this.MandatoryElements =
            [
                DnaProfileId.Info
            ];

        }

        /// <summary>
        /// This constructor generates a new instance of the DnaProfileIdBlockType class.
        /// from a root XML element.
        /// </summary>
        /// <param name="root">The root XML element containing the data to map to this instance.</param>
        public DnaProfileIdBlockType(System.Xml.Linq.XElement root, string typeSpecificPrefix) : this()
        {
            this.RootNode = root;
			// Namespace is set before Parse so the prefix is in place while children are mapped.
			this.Namespace = typeSpecificPrefix;
            this.Parse();
            return;
        }

        #endregion
		
		    #region Element Refiner

        public override Dictionary<string, Func<System.Xml.Linq.XElement, string, Element>> ElementRefiners => new Dictionary<string, Func<System.Xml.Linq.XElement, string, Element>>()
        {
            {
                DnaProfileId.Info.Name,
                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    return new DnaProfileId(child);
                }
            },
            {
                CountryCode.Info.Name,
                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    return new CountryCode(child);
                }
            },
            {
                FederalStateCode.Info.Name,
                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    return new FederalStateCode(child);
                }
            },
            {
                OrganizationCode.Info.Name,
                (System.Xml.Linq.XElement child, string prefix) =>
                {
                    return new OrganizationCode(child);
                }
            }
        };
		
		    public override void Test()
		{
			base.Test();
			
			// R-106 runs after the base tests, so its result is appended after theirs.
			this.R106_At_Least_One_of_CountryCode_FederalStateCode_OrganizationCode_Present_With_Value();
			
			return;
		}
		
		/// <summary>
		/// Always adds exactly one R-106 result: FAIL when all three elements are absent, FAIL when
		/// present ones are all empty, otherwise PASS.
		/// </summary>
		private void R106_At_Least_One_of_CountryCode_FederalStateCode_OrganizationCode_Present_With_Value()
		{
			CountryCode ?country = this.GetElementByType<CountryCode>();
			FederalStateCode ?state = this.GetElementByType<FederalStateCode>();
			OrganizationCode ?organization = this.GetElementByType<OrganizationCode>();
			
			// The all-absent case returns early with its own message, so the value checks below
			// can assume at least one element exists.
			if(country == null && 
				state == null && 
				organization == null)
			{
				base.Results.Add(new Result(
					Library.Enumerations.eLevel.L2,
					$"Quality Check Plan R-106 - In DnaProfileIdBlock field, at least one of the three fields shall have value: CountryCode, FederalStateCode, OrganizationCode",
					Library.Enumerations.eResult.Error,
					$"CountryCode, FederalStateCode, and OrganizationCode were not found."));

					return;
			}
			
			
			// Any one non-empty value is enough; for example an empty CountryCode with
			// OrganizationCode holding a value passes.
			bool hasValue = false;
			
			if(country != null && !string.IsNullOrEmpty(country.Value))
			{
				hasValue = true;
			}
			
			if(state != null && !string.IsNullOrEmpty(state.Value))
			{
				hasValue = true;
			}
			
			if(organization != null && !string.IsNullOrEmpty(organization.Value))
			{
				hasValue = true;
			}
			
			if(!hasValue)
			{
				base.Results.Add(new Result(
					Library.Enumerations.eLevel.L2,
					$"Quality Check Plan R-106 - In DnaProfileIdBlock field, at least one of the three fields shall have value: CountryCode, FederalStateCode, OrganizationCode",
					Library.Enumerations.eResult.Error,
					$"At least one of the Fields: CountryCode, FederalStateCode, or OrganizationCode was present, but did not contain data."));

					return;
					
			}
			
			
			base.Results.Add(new Result(
				Library.Enumerations.eLevel.L2,
				$"Quality Check Plan R-106 - In DnaProfileIdBlock field, at least one of the three fields shall have value: CountryCode, FederalStateCode, OrganizationCode",
				Library.Enumerations.eResult.Ok,
				$""));

				return;
		}
			
			
            #endregion
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.DnaProfileIdBlockType.Elems
{
    /// <summary>
    /// Country code validation comes from ISO3166Alpha2Type; this class only supplies the element
    /// name and namespace.
    /// </summary>
    public class CountryCode : ISO3166Alpha2Type
    {
	     #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "CountryCode",
                Xml_Namespace.DNADataRecord_ed3
            );
			
        #endregion

        #region Constructors

        /// <summary>
        /// This constructor generates a new instance of the CountryCode class.
        /// from a root XML element.
        /// </summary>
        /// <param name="root">The root XML element containing the data to map to this instance.</param>
        public CountryCode(System.Xml.Linq.XElement root) : base(root) { }

        #endregion
	}

    /// <summary>
    /// DnaProfileId adds rule R-102 on top of the NonEmptyStringType base tests.
    /// </summary>
    public class DnaProfileId : NonEmptyStringType
    {
        #region XML Information

        /// <summary>
        /// An instance of the XML Information for this element.
        /// </summary>
        public static Xml_Information Info =
            new(
                "DnaProfileId", 
                Xml_Namespace.DNADataRecord_ed3
            );
			
		#endregion
		
        #region Constructors

        /// <summary>
        /// This constructor generates a new instance of the DnaProfileId class.
        /// </summary>
        public DnaProfileId()
        {
            this.Results = [];
        }

        /// <summary>
        /// This constructor generates a new instance of the DnaProfileId class.
        /// from a root XML element.
        /// </summary>
        /// <param name="root">The root XML element containing the data to map to this instance.</param>
        public DnaProfileId(System.Xml.Linq.XElement root) : this()
        {
            this.RootNode = root;
        }

        #endregion
		
		public override void Test()
		{
			base.Test();
			
			this.R102_ValueNotNullOrEmpty();
		}

		/// <summary>
		/// Adds one result every time: FAIL at SHOULD level when Value is null or zero-length,
		/// otherwise PASS. A whitespace-only value is not empty and passes.
		/// </summary>
		private void R102_ValueNotNullOrEmpty()
		{
			if(string.IsNullOrEmpty(this.Value))
			{
				this.Results.Add(new Result(
					Library.Enumerations.eLevel.L1,
					$"Quality Test Plan R-102 - DnaProfileId cannot be null or zero-length string",
					Library.Enumerations.eResult.Error,
					$""));

					return;
			}
			
			
			this.Results.Add(new Result(
				Library.Enumerations.eLevel.L1,
				$"Quality Test Plan R-102 - DnaProfileId cannot be null or zero-length string",
				Library.Enumerations.eResult.Ok,
				$""));

				return;
		}
		
    }
}
