/*
 * Checks one Representation element of a DNA data record against a set of quality-plan rules.
 * Parsing turns the constructor's XElement children into typed elements through the
 * ElementRefiners table. Test then runs the base checks, followed by ten rule methods in a fixed
 * order. Each rule looks up children with GetElementByType or GetElementsByType, walking down
 * through DnaDataBlock, LociInformation, LocusInformation and AlleleCall where it needs to. It
 * records Result entries either on this Representation or on the child element concerned. Except
 * for R-094, a rule records nothing when its trigger value or the children it needs are absent.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorGenderType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems.DonorGenderType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;
using DnaDataBlockType = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType
{
	/// <summary>
	/// Container element for a Representation whose Test adds the quality-plan rule results on top
	/// of whatever the base ContainerElement checks.
	/// </summary>
	public sealed class Representation : ContainerElement
	{
		/// <summary>
		/// Sets up an empty Results list and names four children as mandatory: DnaProfileIdBlock,
		/// RepresentationSource, RepresentationCategory and RepresentationDonor. Both are in place
		/// before any parsing, because the XML constructor chains here first.
		/// </summary>
		public Representation() : base()
		{
			Results = new List<Result>();
			MandatoryElements = [Elems.DnaProfileIdBlock.Info, Elems.RepresentationSource.Info, Elems.RepresentationCategory.Info, Elems.RepresentationDonorType.RepresentationDonor.Info];
		}

		/// <summary>
		/// Chaining to this() first ensures Results and MandatoryElements exist. RootNode and
		/// Namespace are then assigned before Parse is called, so parsing runs against this node
		/// and prefix. The prefix is stored in Namespace exactly as given.
		/// </summary>
		public Representation(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			Namespace = typeSpecificPrefix;
			Parse();
		}

		/// <summary>
		/// Name and namespace for this element; the same Info pattern on each child type supplies
		/// the keys used in ElementRefiners.
		/// </summary>
		public static Xml_Information Info = new Xml_Information("Representation", Xml_Namespace.DNADataRecord_ed3);

		/// <summary>
		/// Maps each known child element name to a factory that wraps the child XElement and prefix
		/// in its typed class, so later GetElementByType calls can find it by type. The getter
		/// builds a new dictionary on every access. A second entry with an existing key would make
		/// the collection initializer throw ArgumentException.
		/// </summary>
		public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
		{
			get {
				return new Dictionary<string, Func<XElement, string, Element>>
				{
					{Elems.Request.Info.Name, (child, prefix) => new Elems.Request(child, prefix)},
					{Elems.Response.Info.Name, (child, prefix) => new Elems.Response(child, prefix)},
					{Elems.DnaProfileIdBlock.Info.Name, (child, prefix) => new Elems.DnaProfileIdBlock(child, prefix)},
					{Elems.RepresentationSource.Info.Name, (child, prefix) => new Elems.RepresentationSource(child, prefix)},
					{Elems.RepresentationCategory.Info.Name, (child, prefix) => new Elems.RepresentationCategory(child, prefix)},
					{Elems.RepresentationDonorType.RepresentationDonor.Info.Name, (child, prefix) => new Elems.RepresentationDonorType.RepresentationDonor(child, prefix)},
					{Elems.CaseID.Info.Name, (child, prefix) => new Elems.CaseID(child, prefix)},
					{Elems.CaseUrgencyIndicator.Info.Name, (child, prefix) => new Elems.CaseUrgencyIndicator(child, prefix)},
					{Elems.OffenceID.Info.Name, (child, prefix) => new Elems.OffenceID(child, prefix)},
					{Elems.OffencePlace.Info.Name, (child, prefix) => new Elems.OffencePlace(child, prefix)},
					{Elems.OffenceDate.Info.Name, (child, prefix) => new Elems.OffenceDate(child, prefix)},
					{Elems.SupplementaryMessage.Info.Name, (child, prefix) => new Elems.SupplementaryMessage(child, prefix)},
					{Elems.DnaDataBlocks.Info.Name, (child, prefix) => new Elems.DnaDataBlocks(child, prefix)}
				};
			}
		}

		/// <summary>
		/// Runs the base checks first, then each rule once in this order. No rule reads another
		/// rule's results, so the order only fixes the order of recorded entries. R-348 and R-349
		/// test disjoint RepresentationSource values, so at most one of them records anything.
		/// </summary>
		public override void Test()
		{
			base.Test();

			R031_RepresentationCategory_Other_Details_In_SupplementaryMessage();
			R094_Request_Or_Response_Not_Both();
			R097_Each_Representation_Shall_Only_Have_At_Most_One_LociiInformation_Field();
			R098_Each_Representation_Shall_Only_Have_At_Most_One_MitoFragments_Field();
			R109_Gender_Other_SupplementaryMessage_Present_With_Relevant_Content();
			R111_ErrorMessage_Invalid_If_Request();
			R123_Amelogenin_Consistent_With_DonorGender();
			R345_LocusMarker_Shall_Be_Unique_Per_Representations();
			R348_RepresentationSource_AlleleValue_Uniqueness_In_LocusInformation();
			R349_RepresentationSource_AlleleValue_Uniqueness_In_LocusInformation_Error();
		}

		/// <summary>
		/// R-031 looks at SupplementaryMessage only when RepresentationCategory is exactly "Other";
		/// any other category, or none, records nothing. The outcome goes on this Representation: a
		/// missing message and an empty message are two distinct Errors, and any non-empty text is
		/// Ok.
		/// </summary>
		private void R031_RepresentationCategory_Other_Details_In_SupplementaryMessage()
		{
			var cat = GetElementByType<RepresentationCategory>();
			if (cat == null) return;
			if (!cat.Value.Equals("Other")) return;

			// Missing and empty are told apart so the detail text names which case applied.
			// Whitespace-only text is not empty to IsNullOrEmpty and therefore passes.
			var msg = GetElementByType<SupplementaryMessage>();
			if (msg == null)
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-031 - If RepresentationCategory is \"Other\", then SupplementaryMessage must exist, cannot be null or zero-length string, and must contain text since details shall be included in the SupplementaryMessage field.", eResult.Error, "SupplementaryMessage field is not present; no details contained."));
			else if (string.IsNullOrEmpty(msg.Value))
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-031 - If RepresentationCategory is \"Other\", then SupplementaryMessage must exist, cannot be null or zero-length string, and must contain text since details shall be included in the SupplementaryMessage field.", eResult.Error, "SupplementaryMessage field is present; field is empty."));
			else
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-031 - If RepresentationCategory is \"Other\", then SupplementaryMessage must exist, cannot be null or zero-length string, and must contain text since details shall be included in the SupplementaryMessage field.", eResult.Ok, ""));
		}

		/// <summary>
		/// R-094 always records exactly one result on this Representation. Only the case where both
		/// Request and Response are present is an Error; one of them alone, or neither, takes the
		/// Ok branch.
		/// </summary>
		private void R094_Request_Or_Response_Not_Both()
		{
			var req = GetElementByType<Request>();
			var res = GetElementByType<Response>();
			if (req != null && res != null)
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-094 - A Representation must have either a Request field or a Response field, but not both.", eResult.Error, "Both a Request and Response field were found."));
			else
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-094 - A Representation must have either a Request field or a Response field, but not both.", eResult.Ok, "Only a Request or Response field were found, not both."));
		}

		/// <summary>
		/// R-097 counts the DnaDataBlocks that hold at least one LociInformation. Blocks are
		/// counted, not individual LociInformation elements, and the count runs across the whole
		/// Representation.
		/// </summary>
		private void R097_Each_Representation_Shall_Only_Have_At_Most_One_LociiInformation_Field()
		{
			// With no DnaDataBlocks container the rule records nothing at all, neither Ok nor
			// Error.
			var dnaBlocksContainer = GetElementByType<DnaDataBlocks>();
			if (dnaBlocksContainer == null) return;
			var dnaBlockLst = dnaBlocksContainer.GetElementsByType<DnaDataBlockType.DnaDataBlock>();
			if (dnaBlockLst == null) return;

			var fieldsFoundCount = 0;
			foreach (var dnaBlock in dnaBlockLst)
				if (dnaBlock.GetElementsByType<DnaDataBlockType.Elems.LociInformation>().Count > 0)
					fieldsFoundCount++;

			// Example: block A holds three LociInformation, block B holds one and block C holds
			// none, giving a count of 2 and an Error here. A count of 0 or 1 records Ok.
			if (fieldsFoundCount > 1)
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-097 - Each Representation shall have at most one LociInformation field.", eResult.Error, $"There were {fieldsFoundCount} LociInformation fields found; at most one is allowed."));
			else
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-097 - Each Representation shall have at most one LociInformation field.", eResult.Ok, "At most one LociInformation field was found."));
		}

		/// <summary>
		/// R-098 follows the same counting scheme as R-097, but for MitoFragments. It counts blocks
		/// that hold at least one MitoFragments.
		/// </summary>
		private void R098_Each_Representation_Shall_Only_Have_At_Most_One_MitoFragments_Field()
		{
			// Same guard as R-097: without a DnaDataBlocks container no result is recorded.
			var dnaBlocksContainer = GetElementByType<DnaDataBlocks>();
			if (dnaBlocksContainer == null) return;
			var dnaBlockLst = dnaBlocksContainer.GetElementsByType<DnaDataBlockType.DnaDataBlock>();

			// Example: one block with two MitoFragments counts 1 and passes, while two blocks with
			// one MitoFragments each count 2 and give an Error.
			var fieldsFoundCount = 0;
			foreach (var dnaBlock in dnaBlockLst)
				if (dnaBlock.GetElementsByType<DnaDataBlockType.Elems.MitoFragments>().Count > 0)
					fieldsFoundCount++;

			if (fieldsFoundCount > 1)
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-098 - Each Representation shall have at most one MitoFragments field.", eResult.Error, $"There were {fieldsFoundCount} MitoFragments fields found; at most one is allowed."));
			else
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-098 - Each Representation shall have at most one MitoFragments field.", eResult.Ok, "At most one MitoFragments field was found."));
		}

		/// <summary>
		/// R-109 walks RepresentationDonor, DonorGender and its ReportedValue. If any link is
		/// missing or the value is not exactly "Other", nothing is recorded. Otherwise the
		/// SupplementaryMessage is graded: a missing message is reported on this Representation,
		/// and every other outcome is reported on the SupplementaryMessage element itself.
		/// </summary>
		private void R109_Gender_Other_SupplementaryMessage_Present_With_Relevant_Content()
		{
			var donorOptional = GetElementByType<RepresentationDonor>();
			if (donorOptional == null) return;

			var genderOptional = donorOptional.GetElementByType<DonorGender>();
			if (genderOptional == null) return;

			var genderValueOptional = genderOptional.GetElementByType<ReportedValue>();
			if (genderValueOptional == null) return;

			var reportedValue = (ReportedValue)genderValueOptional;
			if (!reportedValue.Value.Equals("Other")) return;

			// Looked up directly on this Representation, not under the donor, the same way R-031
			// finds it.
			var suppMsgOptional = GetElementByType<Elems.SupplementaryMessage>();
			if (suppMsgOptional == null)
			{
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-109 - If Gender is \"Other\", then SupplementaryMessage must exist and cannot be null or zero-length string since it should contain specific information on Gender.", eResult.Error, "SupplementaryMessage field was not found."));
			}
			else if (string.IsNullOrEmpty(suppMsgOptional.Value)) {
				suppMsgOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-109 - If Gender is \"Other\", then SupplementaryMessage must exist and cannot be null or zero-length string since it should contain specific information on Gender.", eResult.Error, "SupplementaryMessage was present, but value was null or empty."));
			}
			else if(suppMsgOptional.Value.IndexOf("Gender", System.StringComparison.InvariantCultureIgnoreCase) < 0 && suppMsgOptional.Value.IndexOf("DonorGender", System.StringComparison.InvariantCultureIgnoreCase) < 0 && suppMsgOptional.Value.IndexOf("Donor Gender", System.StringComparison.InvariantCultureIgnoreCase) < 0) {
				// The keyword search uses InvariantCultureIgnoreCase, and any text containing
				// "gender" passes because both longer keywords contain it. For example, "see donor
				// GENDER notes" is Ok, while "unspecified" gives this Error.
				suppMsgOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-109 - If Gender is \"Other\", then SupplementaryMessage must exist and cannot be null or zero-length string since it should contain specific information on Gender.", eResult.Error, "SupplementaryMessage was present, but value did not contain \"Gender\" or \"DonorGender\" or \"Donor Gender\""));
			}
			else
			{
				suppMsgOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-109 - If Gender is \"Other\", then SupplementaryMessage must exist and cannot be null or zero-length string since it should contain specific information on Gender.", eResult.Ok, ""));
			}
		}

		/// <summary>
		/// R-111 applies only when a Request is present; a Representation with only a Response, or
		/// with neither, records nothing here. Each block's ErrorMessage child, if any, is marked
		/// with an Error on itself, and a single summary result goes on this Representation.
		/// </summary>
		private void R111_ErrorMessage_Invalid_If_Request()
		{
			if (GetElementByType<Request>() == null) return;

			var dnaDataBlocksOptional = GetElementByType<DnaDataBlocks>();
			if (dnaDataBlocksOptional == null) return;
			var dnaDataBlockList = dnaDataBlocksOptional.GetElementsByType<DnaDataBlockType.DnaDataBlock>();
			if (dnaDataBlockList == null) return;

			var errorMessageCount = 0;

			foreach (var dnaDataBlock in dnaDataBlockList)
			{
				// GetElementByType yields one element or null, so each block adds at most one to
				// the count and flags at most one ErrorMessage.
				var errorMessageOptional = dnaDataBlock.GetElementByType<DnaDataBlockType.Elems.ErrorMessage>();

				if (errorMessageOptional != null)
				{
					errorMessageCount++;
					errorMessageOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-111 - ErrorMessage field is not valid in a request representation (a Representation that has a Request field).  ErrorMessage field is only valid for a response representation.", eResult.Error, "ErrorMessage field is invalid for this representation."));
				}
			}

			// Example: three blocks, two of which carry an ErrorMessage, give two Errors on those
			// ErrorMessage elements plus one Error here. With none found, one Ok is recorded here.
			if (errorMessageCount > 0)
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-111 - ErrorMessage field is not valid in a request representation (a Representation that has a Request field).  ErrorMessage field is only valid for a response representation.", eResult.Error, "ErrorMessage fields were found in this representation."));
			else
				Results.Add(new Result(eLevel.L2, "Quality Check Plan R-111 - ErrorMessage field is not valid in a request representation (a Representation that has a Request field).  ErrorMessage field is only valid for a response representation.", eResult.Ok, ""));
		}

		/// <summary>
		/// R-123 compares the donor's ReportedValue gender with Amelogenin allele values found
		/// anywhere in the DnaDataBlocks. The gender chain is resolved first and the method returns
		/// if it is incomplete, so no locus is examined without a gender to compare. Each
		/// LocusInformation whose marker is exactly "Amelogenin" is graded separately, adding one
		/// result to DonorGender and one to that locus's AlleleCalls.
		/// </summary>
		private void R123_Amelogenin_Consistent_With_DonorGender()
		{
			var donorOptional = GetElementByType<RepresentationDonor>();
			if (donorOptional == null) return;

			var genderOptional = donorOptional.GetElementByType<DonorGender>();
			if (genderOptional == null) return;

			var genderValueOptional = genderOptional.GetElementByType<ReportedValue>();
			if (genderValueOptional == null) return;
			var reportedValue = (ReportedValue)genderValueOptional;

			var dnaDataBlocksOptional = GetElementByType<DnaDataBlocks>();
			if (dnaDataBlocksOptional == null) return;
			var dnaDataBlockList = dnaDataBlocksOptional.GetElementsByType<DnaDataBlockType.DnaDataBlock>();
			if (dnaDataBlockList == null) return;

			foreach (var dnaDataBlock in dnaDataBlockList)
			{
				// Each GetElementsByType result is null-checked before its loop; an empty
				// collection simply makes the loop do nothing.
				var lociInfoOptionals = dnaDataBlock.GetElementsByType<DnaDataBlockType.Elems.LociInformation>();

				if (lociInfoOptionals != null)
				{
					foreach (var lociInfoOptional in lociInfoOptionals)
					{
						var locusInfoOptionals = lociInfoOptional.GetElementsByType < DnaDataBlockType.Elems.LocusInfoType.LocusInformation > ();

						if (locusInfoOptionals != null)
						{
							foreach (var locusInfoOptional in locusInfoOptionals)
							{

								var locusHeaderOptional = locusInfoOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.LocusHeader>();
								if(locusHeaderOptional != null)
								{
									var locusMarkerOptional = locusHeaderOptional.GetElementByType < DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems.LocusMarker > ();
									// Loci with no header, no marker, or a marker other than
									// "Amelogenin" are skipped without a result.
									if(locusMarkerOptional != null && locusMarkerOptional.Value.Equals("Amelogenin")) {
										var AlleleCallsOptional = locusInfoOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCalls>();
										if(AlleleCallsOptional != null)
										{
											var alleleCallOptionals = AlleleCallsOptional.GetElementsByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.AlleleCall>();
											if(alleleCallOptionals != null)
											{
												// Allele values are concatenated in document order
												// without separators. So AlleleCalls "X","Y" give
												// "XY" and a single "X" gives "X". "Y","X" give "YX"
												// and "X","X" give "XX"; these two match neither
												// branch below and record nothing.
												string combinedAlleleValue = string.Empty;
												foreach(var alleleCallOptional in alleleCallOptionals)
												{
													var alleleValueOptional = alleleCallOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems.AlleleValue>();
													if(alleleValueOptional != null)
													{
														combinedAlleleValue += alleleValueOptional.Value;
													}
												}
												// AlleleCalls with no AlleleValue at all produce an
												// empty string and are skipped.
												if(!string.IsNullOrEmpty(combinedAlleleValue))
												{
													// For "X": Female or Other is Ok, Male is an Error
													// and Unknown is a Warning; any other gender text
													// records nothing.
													if(combinedAlleleValue.Equals("X")) {
														if(reportedValue.Value.Equals("Female") || reportedValue.Value.Equals("Other")) {
															// Every outcome is written twice, to DonorGender and
															// to AlleleCalls, so it shows under both elements.
															genderOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Ok, "DonorGender is consistent with Amelogenin AlleleValues"));
															AlleleCallsOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Ok, "DonorGender is consistent with Amelogenin AlleleValues"));
														} else if(reportedValue.Value.Equals("Male")) {
															genderOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Error, $"DonorGender (found: \"{reportedValue.Value}\") is not consistent with Amelogenin AlleleValues (found and combined value(s): \"{combinedAlleleValue}\")"));
															AlleleCallsOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Error, $"DonorGender (found: \"{reportedValue.Value}\") is not consistent with Amelogenin AlleleValues (found and combined value(s): \"{combinedAlleleValue}\")"));
														} else if(reportedValue.Value.Equals("Unknown")) {
															genderOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Warning, "DonorGender is unknown."));
															AlleleCallsOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Warning, "DonorGender is unknown."));
														}
													} else if(combinedAlleleValue.Equals("XY")) {
														// For "XY": Male or Other is Ok, Female is an Error
														// and Unknown is a Warning; any other gender text
														// records nothing.
														if(reportedValue.Value.Equals("Male") || reportedValue.Value.Equals("Other")) {
															genderOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Ok, "DonorGender is consistent with Amelogenin AlleleValues"));
															AlleleCallsOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Ok, "DonorGender is consistent with Amelogenin AlleleValues"));
														} else if(reportedValue.Value.Equals("Female")) {
															genderOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Error, $"DonorGender (found: \"{reportedValue.Value}\") is not consistent with Amelogenin AlleleValues (found and combined value(s): \"{combinedAlleleValue}\")"));
															AlleleCallsOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Error, $"DonorGender (found: \"{reportedValue.Value}\") is not consistent with Amelogenin AlleleValues (found and combined value(s): \"{combinedAlleleValue}\")"));
														} else if(reportedValue.Value.Equals("Unknown")) {
															genderOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Warning, "DonorGender is unknown."));
															AlleleCallsOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-123 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Warning, "DonorGender is unknown."));
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// R-345 keeps one set of marker names across every LocusInformation in every block, so
		/// uniqueness is checked over the whole Representation, not per block. Each marker gets its
		/// own result, and each duplicate also adds an Error to this Representation. So three
		/// copies of one marker give one Ok and two Errors. No summary Ok is recorded when all
		/// markers are unique.
		/// </summary>
		private void R345_LocusMarker_Shall_Be_Unique_Per_Representations()
		{
			var locusMarkersFoundSet = new HashSet<string>();
			var dnaDataBlocksOptional = GetElementByType<DnaDataBlocks>();
			if (dnaDataBlocksOptional == null) return;
			var dnaDataBlockList = dnaDataBlocksOptional.GetElementsByType<DnaDataBlockType.DnaDataBlock>();
			if (dnaDataBlockList == null) return;

			foreach (var dnaDataBlock in dnaDataBlockList)
			{
				var lociInfoOptionals = dnaDataBlock.GetElementsByType<DnaDataBlockType.Elems.LociInformation>();

				if (lociInfoOptionals != null)
				{
					foreach (var lociInfoOptional in lociInfoOptionals)
					{
						var locusInfoOptionals = lociInfoOptional.GetElementsByType<DnaDataBlockType.Elems.LocusInfoType.LocusInformation>();

						if (locusInfoOptionals != null)
						{
							foreach (var locusInfoOptional in locusInfoOptionals)
							{
								var locusHeaderOptional = locusInfoOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.LocusHeader>();
								if(locusHeaderOptional != null)
								{
									var locusMarkerOptional = locusHeaderOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems.LocusMarker>();
									if(locusMarkerOptional != null)
									{
										// The duplicate test comes before the alias branches, so a
										// repeated alias is caught here instead of being added
										// again. HashSet uses exact string comparison, so "dys19"
										// and "DYS19" are distinct.
										if(locusMarkersFoundSet.Contains(locusMarkerOptional.Value))
										{
											locusMarkerOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Error, "LocusMarker was not unique."));
											// The repeated value is put into the
											// Representation-level detail so the summary names
											// which marker was duplicated.
											Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Error, "Not all LocusMarkers were unique in this Representation. Duplicate LocusMarker \"" + locusMarkerOptional.Value + "\""));
										} else if (locusMarkerOptional.Value.Equals("DYS19") || locusMarkerOptional.Value.Equals("DYS394")) {
											// Both names of an alias pair enter the set together,
											// so the other name later counts as a duplicate. For
											// example, DYS19 followed by DYS394 gives Ok for DYS19
											// and an Error for DYS394. The same holds for each
											// pair below.
											locusMarkersFoundSet.Add("DYS19");
											locusMarkersFoundSet.Add("DYS394");
											locusMarkerOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS19 = DYS394); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
										} else if (locusMarkerOptional.Value.Equals("DYS527a") || locusMarkerOptional.Value.Equals("DYF401a")) {
											locusMarkersFoundSet.Add("DYS527a");
											locusMarkersFoundSet.Add("DYF401a");
											locusMarkerOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS527a = DYF401a); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
										} else if (locusMarkerOptional.Value.Equals("DYS527b") || locusMarkerOptional.Value.Equals("DYF401b")) {
											locusMarkersFoundSet.Add("DYS527b");
											locusMarkersFoundSet.Add("DYF401b");
											locusMarkerOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS527b = DYF401b); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
										} else if (locusMarkerOptional.Value.Equals("DYS635") || locusMarkerOptional.Value.Equals("Y-GATA-C4")) {
											locusMarkersFoundSet.Add("DYS635");
											locusMarkersFoundSet.Add("Y-GATA-C4");
											locusMarkerOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS635 = Y-GATA-C4); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
										} else if (locusMarkerOptional.Value.Equals("DYS724a") || locusMarkerOptional.Value.Equals("CDYa")) {
											locusMarkersFoundSet.Add("DYS724a");
											locusMarkersFoundSet.Add("CDYa");
											locusMarkerOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS724a = CDYa); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
										} else if (locusMarkerOptional.Value.Equals("DYS724b") || locusMarkerOptional.Value.Equals("CDYb")) {
											locusMarkersFoundSet.Add("DYS724b");
											locusMarkersFoundSet.Add("CDYb");
											locusMarkerOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS724b = CDYb); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
										} else {
											// A marker without an alias is added alone.
											locusMarkersFoundSet.Add(locusMarkerOptional.Value);
											locusMarkerOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "First instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// R-348 runs only when RepresentationSource is exactly Composite, Person or
		/// SingleSourceStain. A repeated AlleleValue then gets a Warning on itself, the first
		/// occurrence gets Ok, and nothing goes on this Representation.
		/// </summary>
		private void R348_RepresentationSource_AlleleValue_Uniqueness_In_LocusInformation()
		{
			var repSourceOptional = GetElementByType<Elems.RepresentationSource>();
			if (repSourceOptional == null) return;
			if (!repSourceOptional.Value.Equals("Composite") && !repSourceOptional.Value.Equals("Person") && !repSourceOptional.Value.Equals("SingleSourceStain"))
				return;

			var dnaDataBlocksOptional = GetElementByType<DnaDataBlocks>();
			if (dnaDataBlocksOptional == null) return;
			var dnaDataBlockList = dnaDataBlocksOptional.GetElementsByType<DnaDataBlockType.DnaDataBlock>();
			if (dnaDataBlockList == null) return;

			foreach (var dnaDataBlock in dnaDataBlockList)
			{
				var lociInfoOptionals = dnaDataBlock.GetElementsByType<DnaDataBlockType.Elems.LociInformation>();

				if (lociInfoOptionals != null)
				{
					foreach (var lociInfoOptional in lociInfoOptionals)
					{
						var locusInfoOptionals = lociInfoOptional.GetElementsByType<DnaDataBlockType.Elems.LocusInfoType.LocusInformation>();

						if (locusInfoOptionals != null)
						{
							foreach (var locusInfoOptional in locusInfoOptionals)
							{
								var alleleCallsOptional = locusInfoOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCalls>();
								if(alleleCallsOptional != null)
								{
									var alleleCallOptionals = alleleCallsOptional.GetElementsByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.AlleleCall>();
									if(alleleCallOptionals != null)
									{
										// The list is created per AlleleCalls, so a value repeated
										// in two different LocusInformation elements is not a
										// duplicate. Example: values "12", "13", "12" in one locus
										// give Ok, Ok, then a Warning on the third.
										var alleleValuesFoundList = new List<string>();
										foreach(var alleleCallOptional in alleleCallOptionals)
										{
											var alleleValueOptional = alleleCallOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems.AlleleValue>();
											// An AlleleCall without an AlleleValue is skipped and
											// adds nothing to the list.
											if(alleleValueOptional != null) {
												if(alleleValuesFoundList.Contains(alleleValueOptional.Value)) {
													alleleValueOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-348 - When RepresentationSource is \"Composite\", \"Person\", or \"SingleSourceStain\", then the value of  AlleleValue should be unique in a LocusInformation.  A conformance warning should be displayed if this is not the case.", eResult.Warning, "AlleleValue is not unique in this LocusInformation."));
												} else {
													alleleValuesFoundList.Add(alleleValueOptional.Value);
													alleleValueOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-348 - When RepresentationSource is \"Composite\", \"Person\", or \"SingleSourceStain\", then the value of  AlleleValue should be unique in a LocusInformation.  A conformance warning should be displayed if this is not the case.", eResult.Ok, "First instance of this AlleleValue in this LocusInformation, it was not previously found. This does not preclude it being found later."));
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// R-349 uses the same walk and per-locus list as R-348, but runs only for MixedStain,
		/// MixedOrSingleSourceStain or DeconvolutedFromMixedStain, and a repeated AlleleValue is an
		/// Error instead of a Warning. Because the two source sets do not overlap, one
		/// RepresentationSource triggers at most one of the two rules, and any other source
		/// triggers neither.
		/// </summary>
		private void R349_RepresentationSource_AlleleValue_Uniqueness_In_LocusInformation_Error()
		{
			var repSourceOptional = GetElementByType<Elems.RepresentationSource>();
			if (repSourceOptional == null) return;
			if (!repSourceOptional.Value.Equals("MixedStain") && !repSourceOptional.Value.Equals("MixedOrSingleSourceStain") && !repSourceOptional.Value.Equals("DeconvolutedFromMixedStain"))
				return;

			var dnaDataBlocksOptional = GetElementByType<DnaDataBlocks>();
			if (dnaDataBlocksOptional == null) return;
			var dnaDataBlockList = dnaDataBlocksOptional.GetElementsByType<DnaDataBlockType.DnaDataBlock>();
			if (dnaDataBlockList == null) return;

			foreach (var dnaDataBlock in dnaDataBlockList)
			{
				var lociInfoOptionals = dnaDataBlock.GetElementsByType<DnaDataBlockType.Elems.LociInformation>();

				if (lociInfoOptionals != null)
				{
					foreach (var lociInfoOptional in lociInfoOptionals)
					{
						var locusInfoOptionals = lociInfoOptional.GetElementsByType<DnaDataBlockType.Elems.LocusInfoType.LocusInformation>();

						if (locusInfoOptionals != null)
						{
							foreach (var locusInfoOptional in locusInfoOptionals)
							{
								var alleleCallsOptional = locusInfoOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCalls>();
								if(alleleCallsOptional != null)
								{
									var alleleCallOptionals = alleleCallsOptional.GetElementsByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.AlleleCall>();
									if(alleleCallOptionals != null)
									{
										// Reset per AlleleCalls: "15", "15" in one locus give Ok
										// then Error, while "15" once in each of two loci gives Ok
										// twice.
										var alleleValuesFoundList = new List<string>();
										foreach(var alleleCallOptional in alleleCallOptionals)
										{
											var alleleValueOptional = alleleCallOptional.GetElementByType<DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems.AlleleValue>();
											if(alleleValueOptional != null) {
												if(alleleValuesFoundList.Contains(alleleValueOptional.Value)) {
													alleleValueOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-349 - When RepresentationSource is \"MixedStain\", \"MixedOrSingleSourceStain\", or \"DeconvolutedFromMixedStain\", then the value of AlleleValue shall be unique in a LocusInformation.", eResult.Error, "AlleleValue is not unique in this LocusInformation."));
												} else {
													alleleValuesFoundList.Add(alleleValueOptional.Value);
													alleleValueOptional.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-349 - When RepresentationSource is \"MixedStain\", \"MixedOrSingleSourceStain\", or \"DeconvolutedFromMixedStain\", then the value of AlleleValue shall be unique in a LocusInformation.", eResult.Ok, "First instance of this AlleleValue in this LocusInformation, it was not previously found. This does not preclude it being found later."));
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
