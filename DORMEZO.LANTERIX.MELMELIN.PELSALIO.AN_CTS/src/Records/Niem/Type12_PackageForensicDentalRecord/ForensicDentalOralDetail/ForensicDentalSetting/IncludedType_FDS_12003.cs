/*
 * Models the forensic dental setting field (field 3, mnemonic FDS) of a type 12 record and the
 * leaf elements it may contain. Building Type12_ForensicDentalSetting_2013 from an XmlNode sets
 * the field metadata and then calls Refine. Refine walks the node's children, wraps each
 * recognised one in its matching class, adds it to Elements and counts the six country code forms.
 * Unrecognised children, apart from comment nodes, become UndefinedElement entries. Test runs the
 * base checks and then adds a rule that at most one country code is present, using the count
 * Refine left behind.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type12_PackageForensicDentalRecord.ForensicDentalOralDetail.ForensicDentalSetting
{


	#region Child Objects

	#region Level 1

	#region Level 2

	/// <summary>
	/// ValueElement Type: xs:int (0...)
	///	Simple Type: INTEGER
	/// </summary>
	[XmlInclude( typeof( StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_GencNum_2013 ) )]
	public class Type12_ForensicSourceCountryGENCNumericCode_2013 : ValueElement
	{
		/// <summary>
		/// Numeric GENC country code leaf; Refine counts it among the six country code forms, so it
		/// cannot appear alongside any other form without failing the one-country-code test.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information( "ForensicSourceCountryGENCNumericCode", NiemUtils.Xml_Namespace.Biom );

		public Type12_ForensicSourceCountryGENCNumericCode_2013()
		{
		}
		public Type12_ForensicSourceCountryGENCNumericCode_2013( XmlNode root, uint recType ) : base( root, recType )
		{
		}

		public override ValueDescriptions ValueDescriptions
		{
			get
			{
				return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_GencNum_2013();
			}
		}
	}

	#endregion

	#region Level 2

	/// <summary>
	/// ValueElement Type: niem-xsd:token (3 length)
	///	Simple Type: STRING
	/// </summary>
	[XmlInclude( typeof( StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_GencA3_2013 ) )]
	public class Type12_ForensicSourceCountryGENCAlpha3Code_2013 : ValueElement
	{
		/// <summary>
		/// Three-letter GENC code; like every country code leaf here, its presence increments
		/// CountryCodeCount during Refine.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information( "ForensicSourceCountryGENCAlpha3Code", NiemUtils.Xml_Namespace.Biom );

        public Type12_ForensicSourceCountryGENCAlpha3Code_2013()
		{
		}
        public Type12_ForensicSourceCountryGENCAlpha3Code_2013(XmlNode root, uint recType)
            : base(root, recType)
		{
		}

		public override ValueDescriptions ValueDescriptions
		{
			get
			{
                return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_GencA3_2013();
			}
		}
	}

	#endregion

	#region Level 2

	/// <summary>
	/// ValueElement Type: niem-xsd:token (2 length)
	///	Simple Type: STRING
	/// </summary>
	[XmlInclude( typeof( StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_GencA2_2013 ) )]
	public class Type12_ForensicSourceCountryGENCAlpha2Code_2013 : ValueElement
	{
		/// <summary>
		/// Two-letter GENC code, counted the same way; for example, this plus an ISO alpha-3 code
		/// gives a count of 2 and a FAIL.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information( "ForensicSourceCountryGENCAlpha2Code", NiemUtils.Xml_Namespace.Biom );

        public Type12_ForensicSourceCountryGENCAlpha2Code_2013()
		{
		}
        public Type12_ForensicSourceCountryGENCAlpha2Code_2013(XmlNode root, uint recType)
            : base(root, recType)
		{
		}

        public override ValueDescriptions ValueDescriptions
		{
			get
			{
                return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_GencA2_2013();
			}
		}
	}

	#endregion

	#region Level 2

	/// <summary>
	/// ValueElement Type: xs:int (0...)
	///	Simple Type: INTEGER
	/// </summary>
	[XmlInclude( typeof( StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_IsoNum_2013 ) )]
	public class Type12_ForensicSourceCountryISO3166NumericCode_2013 : ValueElement
	{
		/// <summary>
		/// ISO 3166 numeric form, one of the six mutually exclusive forms checked by
		/// TestOnlyOneCountryCode.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information( "ForensicSourceCountryISO3166NumericCode", NiemUtils.Xml_Namespace.Biom );

        public Type12_ForensicSourceCountryISO3166NumericCode_2013()
		{
		}
        public Type12_ForensicSourceCountryISO3166NumericCode_2013(XmlNode root, uint recType)
            : base(root, recType)
		{
		}

		public override ValueDescriptions ValueDescriptions
		{
			get
			{
                return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_IsoNum_2013();
			}
		}
	}

	#endregion

	#region Level 2

	/// <summary>
	/// ValueElement Type: niem-xsd:token (3 length)
	///	Simple Type: STRING
	/// </summary>
	[XmlInclude( typeof( StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_IsoA3_2013 ) )]
	public class Type12_ForensicSourceCountryISO3166Alpha3Code_2013 : ValueElement
	{
		/// <summary>
		/// ISO 3166 three-letter form, also counted toward the single-country-code limit.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information( "ForensicSourceCountryISO3166Alpha3Code", NiemUtils.Xml_Namespace.Biom );

        public Type12_ForensicSourceCountryISO3166Alpha3Code_2013()
		{
		}
        public Type12_ForensicSourceCountryISO3166Alpha3Code_2013(XmlNode root, uint recType)
            : base(root, recType)
		{
		}

        public override ValueDescriptions ValueDescriptions
		{
			get
			{
                return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_IsoA3_2013();
			}
		}
	}

	#endregion

	#region Level 2

	/// <summary>
	/// ValueElement Type: niem-xsd:normalizedString (2 length)
	///	Simple Type: STRING
	/// </summary>
	[XmlInclude( typeof( StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_IsoA2_2013 ) )]
	public class Type12_ForensicSourceCountryISO3166Alpha2Code_2013 : ValueElement
	{
		/// <summary>
		/// ISO 3166 two-letter form; the summary types it as normalizedString while the GENC
		/// two-letter form is a token, but Refine counts both the same way.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information( "ForensicSourceCountryISO3166Alpha2Code", NiemUtils.Xml_Namespace.Biom );

        public Type12_ForensicSourceCountryISO3166Alpha2Code_2013()
		{
		}
        public Type12_ForensicSourceCountryISO3166Alpha2Code_2013(XmlNode root, uint recType)
            : base(root, recType)
		{
		}

        public override ValueDescriptions ValueDescriptions
		{
			get
			{
                return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FSCC_Niem_IsoA2_2013();
			}
		}
	}

	#endregion

	#region Level 2

	/// <summary>
	/// ValueElement Type: N/A
	///	Simple Type: UNKNOWN
	/// </summary>
	[XmlInclude( typeof( StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FOPC_2013 ) )]
	public class Type12_ContactInformationDescriptionText_2013 : ValueElement
	{
		/// <summary>
		/// Uses the Nc namespace rather than Biom, so its Info differs from the country code leaves
		/// in namespace as well as in name.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information( "ContactInformationDescriptionText", NiemUtils.Xml_Namespace.Nc );

		public Type12_ContactInformationDescriptionText_2013()
		{
		}
		public Type12_ContactInformationDescriptionText_2013( XmlNode root, uint recType ) : base( root, recType )
		{
		}
        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // Shares Info_12_003_FOPC_2013 with the organization contact element, so both are
                // described by the same value description.
                return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FOPC_2013();
            }
        }
	}

	#endregion

	#region Level 1

	#region Level 2

	/// <summary>
	/// ValueElement Type: niem-xsd:string ()
	///	Simple Type: STRING
	/// </summary>
	[XmlInclude( typeof( StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FOPC_2013 ) )]
	public class Type12_OrganizationPrimaryContactInformation_2013 : ValueElement
	{
		/// <summary>
		/// Also in the Nc namespace; unlike the plain leaves here, it sets ValidSubElements.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information( "OrganizationPrimaryContactInformation", NiemUtils.Xml_Namespace.Nc );

		public Type12_OrganizationPrimaryContactInformation_2013()
		{
            // ContactInformationDescriptionText.Info is the only entry, so it is the one
            // sub-element listed for this class.
            ValidSubElements = new List<NiemUtils.Xml_Information>()
			{
                ContactInformationDescriptionText.Info
			};
		}
		public Type12_OrganizationPrimaryContactInformation_2013( XmlNode root, uint recType ) : base( root, recType )
		{
            // Repeated for the XmlNode path, because that constructor chains to base rather than
            // to the parameterless constructor.
            ValidSubElements = new List<NiemUtils.Xml_Information>()
			{
                ContactInformationDescriptionText.Info
			};
		}
        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new StandardInformation.ValueDescriptions.FieldDescriptions.Type12.Info_12_003_FOPC_2013();
            }
        }
	}

	#endregion

	#region Level 1

	#region Level 2

	/// <summary>
	/// Child Types: 
	///		Type12_OrganizationPrimaryContactInformation_2013 (0...)
	///		Type12_ForensicSourceCountryISO3166Alpha2Code_2013 (0...)
	///		Type12_ForensicSourceCountryISO3166Alpha3Code_2013 (0...)
	///		IdentificationID (0...)
	///		Type12_ForensicAnalystCategoryCode_2013 (1...1)
	///		Type12_ContactInformationDescriptionText_2013 (0...)
	///		UndefinedElement (0...)
	///		Type12_ForensicSourceCountryISO3166NumericCode_2013 (0...)
	///		Type12_ForensicSourceCountryGENCAlpha2Code_2013 (0...)
	///		Type12_ForensicSourceCountryGENCAlpha3Code_2013 (0...)
	///		Type12_ForensicSourceCountryGENCNumericCode_2013 (0...)
	/// </summary>
	[
        XmlInclude(typeof(Type12_OrganizationPrimaryContactInformation_2013)),
        XmlInclude(typeof(Type12_ForensicSourceCountryISO3166Alpha2Code_2013)),
        XmlInclude(typeof(Type12_ForensicSourceCountryISO3166Alpha3Code_2013)),
		XmlInclude( typeof( IdentificationID ) ),
		XmlInclude( typeof( Type12_ForensicAnalystCategoryCode_2013 ) ),
        XmlInclude(typeof(Type12_ContactInformationDescriptionText_2013)),
		XmlInclude( typeof( UndefinedElement ) ),
        XmlInclude(typeof(Type12_ForensicSourceCountryISO3166NumericCode_2013)),
        XmlInclude(typeof(Type12_ForensicSourceCountryGENCAlpha2Code_2013)),
        XmlInclude(typeof(Type12_ForensicSourceCountryGENCAlpha3Code_2013)),
        XmlInclude(typeof(Type12_ForensicSourceCountryGENCNumericCode_2013))
	]
	public class Type12_ForensicDentalSetting_2013 : FieldTypeElement
	{
		#region Instance Variables

		/// <summary>
		/// Number of country code children seen by Refine; as a uint field it starts at 0, and only
		/// TestOnlyOneCountryCode reads it.
		/// </summary>
		private uint CountryCodeCount;

		#endregion

		#region Properties

		/// <summary>
		/// Element name and namespace for the field itself; Refine also passes it to each
		/// UndefinedElement it creates.
		/// </summary>
		public static readonly NiemUtils.Xml_Information Info = new NiemUtils.Xml_Information("ForensicDentalSetting", NiemUtils.Xml_Namespace.Biom);

		#endregion Properties

		#region Constructors

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one sets no field metadata
		/// and does not call Refine, so Elements gets no children from it.
		/// </summary>
		public Type12_ForensicDentalSetting_2013()
		{
		}

	    /// <summary>
	    /// The base constructor runs before this body, and RootNode and RecordType are not assigned
	    /// here, so Refine relies on what the base call set up; Refine runs last, after the
	    /// metadata is assigned.
	    /// </summary>
	    public Type12_ForensicDentalSetting_2013(XmlNode root, uint recType) : base(root, recType)
	    {
	        FieldNumber = 3;
	        Mnemonic = "FDS";
	        CardinalityMin = 0;
	        // Min 0 and max 1: the setting may be absent or occur once.
	        CardinalityMax = 1;
	        // The analyst category code is the one listed mandatory child, matching its (1...1)
	        // entry in the class summary.
	        MandatoryElements = new List<NiemUtils.Xml_Information>()
	        {
	            Type12_ForensicAnalystCategoryCode_2013.Info,
	        };
	        // Refine is sealed, so this constructor call cannot run a derived override before a
	        // derived constructor body has run.
	        Refine();
	    }
		#endregion Constructors

		#region Methods


		public override void Test()
		{
			// Base checks go first, so the country code result is appended after them in Results.
			base.Test();
			// For objects built from an XmlNode, the constructor has already run Refine, so the
			// count is set when this runs.
			Results.Add( TestOnlyOneCountryCode() );
		}
		
		public override sealed void Refine()
		{
			// Children are matched by name in an else-if chain, so each child yields at most one
			// entry in Elements, in document order.
			foreach( XmlNode xChild in RootNode.ChildNodes )
			{
				// Type12_ForensicAnalystCategoryCode_2013
				if( xChild.Name == Type12_ForensicAnalystCategoryCode_2013.Info.FullyQualifiedElementName )
				{
					// The mandatory analyst category code; it adds nothing to CountryCodeCount.
					Elements.Add( new Type12_ForensicAnalystCategoryCode_2013( xChild, RecordType ) );
				}
				// Type12_OrganizationPrimaryContactInformation_2013
				else if( xChild.Name == Type12_OrganizationPrimaryContactInformation_2013.Info.FullyQualifiedElementName )
				{
                    Elements.Add(new Type12_OrganizationPrimaryContactInformation_2013(xChild, RecordType));
				}
				// Type12_ContactInformationDescriptionText_2013
                else if (xChild.Name == Type12_ContactInformationDescriptionText_2013.Info.FullyQualifiedElementName)
				{
                    Elements.Add(new Type12_ContactInformationDescriptionText_2013(xChild, RecordType));
				}
				else if( xChild.Name == Type12_ForensicSourceCountryISO3166Alpha2Code_2013.Info.FullyQualifiedElementName )
				{
				    // Each of the six country code branches increments the count before adding the
				    // element, so two ISO alpha-2 children count as 2, just as two different forms
				    // do.
				    CountryCodeCount++;
				    Elements.Add(new Type12_ForensicSourceCountryISO3166Alpha2Code_2013(xChild, RecordType));
				}
                else if (xChild.Name == Type12_ForensicSourceCountryISO3166Alpha3Code_2013.Info.FullyQualifiedElementName)
                {
                    CountryCodeCount++;
                    Elements.Add(new Type12_ForensicSourceCountryISO3166Alpha3Code_2013(xChild, RecordType));
                }
                else if (xChild.Name == Type12_ForensicSourceCountryISO3166NumericCode_2013.Info.FullyQualifiedElementName)
                {
                    CountryCodeCount++;
                    Elements.Add(new Type12_ForensicSourceCountryISO3166NumericCode_2013(xChild, RecordType));
                }
                else if (xChild.Name == Type12_ForensicSourceCountryGENCAlpha2Code_2013.Info.FullyQualifiedElementName)
                {
                    CountryCodeCount++;
                    Elements.Add(new Type12_ForensicSourceCountryGENCAlpha2Code_2013(xChild, RecordType));
                }
                else if (xChild.Name == Type12_ForensicSourceCountryGENCAlpha3Code_2013.Info.FullyQualifiedElementName)
                {
                    CountryCodeCount++;
                    Elements.Add(new Type12_ForensicSourceCountryGENCAlpha3Code_2013(xChild, RecordType));
                }
                else if (xChild.Name == Type12_ForensicSourceCountryGENCNumericCode_2013.Info.FullyQualifiedElementName)
                {
                    CountryCodeCount++;
                    Elements.Add(new Type12_ForensicSourceCountryGENCNumericCode_2013(xChild, RecordType));
                }
                // Undefined Types:
				else if( xChild.Name != SharedConstants.CommentId )
				{
					// Any other name except SharedConstants.CommentId becomes an UndefinedElement
					// carrying this field's Info; comment-named children are dropped without an
					// entry.
					Elements.Add( new UndefinedElement( xChild, Info, RecordType ) );
				}
			}
		}

        /// <summary>
        /// Builds the one-country-code result from CountryCodeCount: 0 or 1 passes, and anything
        /// higher fails.
        /// </summary>
        public Result TestOnlyOneCountryCode()
        {
            var name = TestNameFormat("OnlyOneCountryCodeAllowed", SharedConstants.Niem);
            // Example: one ISO alpha-3 code gives 1 and PASS, while an ISO alpha-3 plus a GENC
            // numeric code gives 2 and FAIL.
            var result = CountryCodeCount <= 1 ? eResult.PASS : eResult.FAIL;
            // The message states the actual count in either case, for example "and 0 are present"
            // when no country code was given.
            var description = string.Format("Only one Country Code may be specified, and {0} are present.", CountryCodeCount);
            // Reported at eLevel.INTERNAL under the name TestNameFormat builds from
            // OnlyOneCountryCodeAllowed and SharedConstants.Niem.
            return new Result(eLevel.INTERNAL, name, result, description);
        }

		#endregion
	}

    #endregion Level 1

    #endregion Level 2

    #endregion Level 1

    #endregion

    #endregion Child Objects
}
