using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LabCertification.Elems.ScopeOfAccreditations.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.MitoFragmentType.Elems.MitoPolymorphismType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.GeoLocation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using System.Xml.Linq;
using BatchId = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.BatchId;
using DateAndTimeOfAnalysis = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.DateAndTimeOfAnalysis;
using KitId = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.KitId;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType
{
     /// <summary>
     /// The DnaDataBlock element of a DNA data record. It maps each known child element name to its
     /// typed element. Its Test applies the quality check plan rules that relate several children
     /// of one block: the typing technology against the fields it needs or forbids, "Other" values
     /// against DnaDataComment, and repeated mitochondrial polymorphism sites.
     /// </summary>
     public sealed class DnaDataBlock : ContainerElement
     {
          /// <summary>
          /// The element name and namespace used to recognise this block in a DNA data record.
          /// </summary>
          public static Xml_Information Info = new Xml_Information("DnaDataBlock", Xml_Namespace.DNADataRecord_ed3);

          public DnaDataBlock() : base()
          {
          
               Results = new List<Result>();

               // DnaTypingTechnology and LabCertifications are the only children this block
               // requires. Every other child in the refiner table is optional.
               MandatoryElements = [
                    DnaTypingTechnology.Info,LabCertifications.Info
               ];
          }

          /// <summary>
          /// The chained parameterless constructor must run before Parse. It creates Results and
          /// sets MandatoryElements, and parsing and later testing rely on both existing.
          /// </summary>
          public DnaDataBlock(XElement root, string typeSpecificPrefix) : this()
          {
               RootNode = root;
               Namespace = typeSpecificPrefix;
               Parse();
          }
          /// <summary>
          /// A new dictionary is built on every read of this property. Keys are element names taken
          /// from each child type's Info. A child whose name is not listed here is not turned into
          /// one of these typed elements, so GetElementByType cannot find it by these types.
          /// </summary>
          public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
          {
               get
               {
                    return new Dictionary<string, Func<XElement, string, Element>>()
                    {
                         { DnaTypingTechnology.Info.Name, (XElement child, string prefix) => { return new DnaTypingTechnology(child, prefix); }},             
                  { DateAndTimeOfAnalysis.Info.Name, (XElement child, string prefix) => { return new DateAndTimeOfAnalysis(child, prefix); }},
                  { DnaAnalysisParty.Info.Name, (XElement child, string prefix) => { return new DnaAnalysisParty(child); }},
                  { BatchId.Info.Name, (XElement child, string prefix) => { return new BatchId(child, prefix); }},
                  { KitId.Info.Name, (XElement child, string prefix) => { return new KitId(child, prefix); }},
                  { LabCertifications.Info.Name, (XElement child, string prefix) => {return new LabCertifications(child, prefix);}},
                  { ErrorMessage.Info.Name, (XElement child, string prefix) => {return new ErrorMessage(child, prefix); }},
                  { DnaDataComment.Info.Name, (XElement child, string prefix) => {return new DnaDataComment(child, prefix);}},
                  { SampleCollectionDate.Info.Name, (XElement child, string prefix) => {return new SampleCollectionDate(child, prefix); }},
                  { SampleCellKindType.Info.Name, (XElement child, string prefix) => {return new SampleCellKindType(child, prefix);}},
                  { SampleCollectionMethod.Info.Name, (XElement child, string prefix) => {return new SampleCollectionMethod(child, prefix); }},
                  { SampleCollectionParty.Info.Name, (XElement child, string prefix) => {return new SampleCollectionParty(child); }},
                  { SampleCollectionLocation.Info.Name, (XElement child, string prefix) => {return new SampleCollectionLocation(child, prefix); }},
                  { GeoLocationType.Info.Name, (XElement child, string prefix) => {return new GeoLocationType(child, prefix); }},
                  { DnaExpertSystem.Info.Name, (XElement child, string prefix) => { return new DnaExpertSystem(child, prefix); }},
                  { ProfilePartialIndicator.Info.Name, (XElement child, string prefix) => { return new ProfilePartialIndicator(child, prefix); }},
                  { InstrumentManufacturerType.Info.Name, (XElement child, string prefix) => {return new InstrumentManufacturerType(child, prefix); }},
                  { InstrumentSerialId.Info.Name, (XElement child, string prefix) => { return new InstrumentSerialId(child, prefix); }},
                  { InstrumentSoftwareVersion.Info.Name, (XElement child, string prefix) => { return new InstrumentSoftwareVersion(child, prefix); }},
                  { InstrumentModelType.Info.Name, (XElement child, string prefix) => { return new InstrumentModelType(child, prefix); }},
                  { LowTemplateDnaIndicator.Info.Name, (XElement child, string prefix) => { return new LowTemplateDnaIndicator(child, prefix); }},
                  { LociInformation.Info.Name, (XElement child, string prefix) => { return new LociInformation(child, prefix); }},
                  { MitoFragmentReference.Info.Name, (XElement child, string prefix) => { return new MitoFragmentReference(child, prefix); }},
                  { MitoFragments.Info.Name, (XElement child, string prefix) => { return new MitoFragments(child, prefix); }},
                  { DnaFsaList.Info.Name, (XElement child, string prefix) => { return new DnaFsaList(child, prefix); }},
                  { Electropherogram.Info.Name, (XElement child, string prefix) => { return new Electropherogram(child, prefix); }},
                  { VendorSpecificData.Info.Name, (XElement child, string prefix) => { return new VendorSpecificData(child, prefix); }}
                    };
               }
          }
          public override void Test()
          {
               base.Test();
			// The base checks run first, then each rule runs in turn. The rules do not depend on
			// each other's results; each one only appends to Results of the block or of a child
			// element. The order here only decides the order in which results are listed.
			R052_DnaTypingTechnology_STR_LociInformation_Present();
R053_DnaTypingTechnology_mtDNA_MitoFragments_Present();
R058_DnaTypingTechnology_Other_Details_In_DnaDataComment_Field();
R061_LabCertificationValue_Other_Details_In_DnaDataComment_Field();
R062_ScopeOfAccreditation_Other_Details_In_DnaDataComment_Field();
R063_SampleCellKind_Other_Details_In_DnaDataComment_Field();
R066_InstrumentManufacturer_Other_Details_In_DnaDataComment_Field();
R067_InstrumentModel_Other_Details_In_DnaDataComment_Field();
R068_LocusCategory_Other_Details_In_DnaDataComment_Field();
// are the negative halves of. Removing either pair member would
// let a block carry both LociInformation and MitoFragments unreported.
R099_DnaTypingTechnology_mtDna_LociInformation_Invalid();
R100_DnaTypingTechnology_STR_MitoFragments_Invalid();
R352_MitoPolymorphismSite_Unique_in_DnaDataBlock();

          }

          /// <summary>
          /// when the technology is exactly "STR", LociInformation must be present. Any
          /// other technology value records nothing.
          /// </summary>
          void R052_DnaTypingTechnology_STR_LociInformation_Present()
          {
               DnaTypingTechnology? dtech = GetElementByType<DnaTypingTechnology>();

               // When DnaTypingTechnology is absent, the typing rules return without recording a
               // result. Its absence is left to the mandatory-element handling.
               if (dtech == null) { return; }
               // The comparison is exact and case-sensitive, so a value such as "str" matches
               // neither rule. Both STR rules then record nothing.
               if (!dtech.Value.Equals("STR")) { return; }

               if (GetElementByType<LociInformation>() == null)
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-052 - When DNA typing technology is \"STR\", the DNA data block shall contain a LociInformation field.", eResult.Error, "DnaTypingTechnology is STR but no LociInformation field found."));
               }
               else
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-052 - When DNA typing technology is \"STR\", the DNA data block shall contain a LociInformation field.", eResult.Ok, ""));
               }
          }

          /// <summary>
          /// when the technology is exactly "mtDNA", MitoFragments must be present.
          /// </summary>
          void R053_DnaTypingTechnology_mtDNA_MitoFragments_Present()
          {
               DnaTypingTechnology? dtech = GetElementByType<DnaTypingTechnology>();

               if (dtech == null) { return; }
               if (!dtech.Value.Equals("mtDNA")) { return; }

               if (GetElementByType<MitoFragments>() == null)
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-053 - When DNA typing technology is \"mtDNA\", the DNA data block shall contain a MitoFragments field.", eResult.Error, "DnaTypingTechnology is mtDNA but no MitoFragments field found."));
               }
               else
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-053 - When DNA typing technology is \"mtDNA\", the DNA data block shall contain a MitoFragments field.", eResult.Ok, ""));
               }
          }

          /// <summary>
          /// R-058 and the other "Other" rules share one pattern with three outcomes. A missing
          /// DnaDataComment is a violation, an empty one is a second kind of violation, and any
          /// other text passes. Nothing is recorded unless the checked field is exactly "Other".
          /// </summary>
          void R058_DnaTypingTechnology_Other_Details_In_DnaDataComment_Field()
          {
               DnaTypingTechnology? technology = GetElementByType<DnaTypingTechnology>();
               if (technology == null) { return; }
               if (!technology.Value.Equals("Other")) { return; }

               DnaDataComment? comment = GetElementByType<DnaDataComment>();
               if (comment == null)
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-058 - If DnaTypingTechnology is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "DnaTypingTechnology is Other but no DnaDataComment field found."));
               }
               else if (string.IsNullOrEmpty(comment.Value))
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-058 - If DnaTypingTechnology is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "DnaDataComment field found, but no details are included."));
               }
               else
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-058 - If DnaTypingTechnology is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Ok, ""));
               }
          }

          /// <summary>
          /// R-061 collects every LabCertificationValue first and then checks each one, so a block
          /// with several certifications can yield several results.
          /// </summary>
          void R061_LabCertificationValue_Other_Details_In_DnaDataComment_Field()
          {


               List<LabCertificationValue> labCertificationValues = new List<LabCertificationValue>();


               LabCertifications? labCertifications = GetElementByType<LabCertifications>();
               if (labCertifications == null)
               {
                    return;
               }

               // Certifications that carry no LabCertificationValue are skipped without any
               // result. Only values that are present and exactly "Other" produce a result. Other
               // values produce nothing, not even a PASS.
               foreach (var labCertification in labCertifications.Elements)
               {
                    LabCertificationValue? labCertificationValue = labCertification.GetElementByType<LabCertificationValue>();
                    if (labCertificationValue != null)
                         labCertificationValues.Add(labCertificationValue);
               }

               foreach (var labCertificationValue in labCertificationValues)
               {
                    if (labCertificationValue.Value.Equals("Other"))
                    {
                         // Every "Other" value looks up the same single DnaDataComment of this
                         // block. One non-empty comment therefore satisfies every "Other" rule at
                         // once, however many fields use "Other". The result is attached to the
                         // value element itself rather than to the block, so each offending
                         // certification is reported where it sits.
                         DnaDataComment? comment = GetElementByType<DnaDataComment>();
                         if (comment == null)
                         {
                              labCertificationValue.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-061 - If LabCertificationValue is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "LabCertificationValue is Other but no DnaDataComment field found."));
                         }
                         else if (string.IsNullOrEmpty(comment.Value))
                         {
                              labCertificationValue.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-061 - If LabCertificationValue is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "DnaDataComment field found, but no details are included."));
                         }
                         else
                         {
                              labCertificationValue.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-061 - If LabCertificationValue is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Ok, ""));
                         }
                    }
               }
          }

          /// <summary>
          /// R-062 applies the same check to each ScopeOfAccreditation inside every certification.
          /// </summary>
          void R062_ScopeOfAccreditation_Other_Details_In_DnaDataComment_Field()
          {
               List<ScopeOfAccreditation> scopeOfAccreditations = new List<ScopeOfAccreditation>();
               LabCertifications? labCertifications = GetElementByType<LabCertifications>();
               if (labCertifications == null) { return; }
               // Each certification's ScopeOfAccreditations container is read directly and only
               // its ScopeOfAccreditation children are taken; any other child is skipped.
               foreach (Element labCertification in labCertifications.Elements)
                    foreach (ScopeOfAccreditation? ScopeOfAccred in labCertification.GetElementByType<ScopeOfAccreditations>()?.Elements.OfType<ScopeOfAccreditation>() ?? Enumerable.Empty<ScopeOfAccreditation>())
                         if (ScopeOfAccred != null)
                              scopeOfAccreditations.Add(ScopeOfAccred);

               foreach (var scopeOfAccreditation in scopeOfAccreditations)
               {
                    if (scopeOfAccreditation.Value.Equals("Other"))
                    {
                         DnaDataComment? comment = GetElementByType<DnaDataComment>();
                         if (comment == null)
                         {
                              scopeOfAccreditation.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-062 - If ScopeOfAccreditation is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "LabCertificationValue is Other but no DnaDataComment field found."));
                         }
                         else if (string.IsNullOrEmpty(comment.Value))
                         {
                              scopeOfAccreditation.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-062 - If ScopeOfAccreditation is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "DnaDataComment field found, but no details are included."));
                         }
                         else
                         {
                              scopeOfAccreditation.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-062 - If ScopeOfAccreditation is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Ok, ""));
                         }

                    }
               }
          }

          /// <summary>
          /// R-063 checks the single SampleCellKindType of the block; the result goes on the block.
          /// </summary>
          void R063_SampleCellKind_Other_Details_In_DnaDataComment_Field()
          {
               SampleCellKindType? cellKindType = GetElementByType<SampleCellKindType>();
               if (cellKindType == null) { return; }
               if (!cellKindType.Value.Equals("Other")) { return; }

               DnaDataComment? comment = GetElementByType<DnaDataComment>();
               if (comment == null)
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-063 - If SampleCellKind is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "SampleCellKind is Other but no DnaDataComment field found."));
               }
               else if (string.IsNullOrEmpty(comment.Value))
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-063 - If SampleCellKind is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "DnaDataComment field found, but no details are included."));
               }
               else
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-063 - If SampleCellKind is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Ok, ""));
               }
          }

          /// <summary>
          /// R-066 checks the single InstrumentManufacturerType of the block; the result goes on
          /// the block.
          /// </summary>
          void R066_InstrumentManufacturer_Other_Details_In_DnaDataComment_Field()
          {
               InstrumentManufacturerType? technology = GetElementByType<InstrumentManufacturerType>();
               if (technology == null) { return; }
               if (!technology.Value.Equals("Other")) { return; }

               DnaDataComment? comment = GetElementByType<DnaDataComment>();
               if (comment == null)
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-066 - If InstrumentManufacturer is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "InstrumentManufacturer is Other but no DnaDataComment field found."));
               }
               else if (string.IsNullOrEmpty(comment.Value))
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-066 - If InstrumentManufacturer is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "DnaDataComment field found, but no details are included."));
               }
               else
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-066 - If InstrumentManufacturer is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Ok, ""));
               }
          }

          /// <summary>
          /// R-067 checks the single InstrumentModelType of the block; the result goes on the
          /// block.
          /// </summary>
          void R067_InstrumentModel_Other_Details_In_DnaDataComment_Field()
          {
               InstrumentModelType? technology = GetElementByType<InstrumentModelType>();
               if (technology == null) { return; }
               if (!technology.Value.Equals("Other")) { return; }

               DnaDataComment? comment = GetElementByType<DnaDataComment>();
               if (comment == null)
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-067 - If InstrumentModel is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "InstrumentModel is Other but no DnaDataComment field found."));
               }
               else if (string.IsNullOrEmpty(comment.Value))
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-067 - If InstrumentModel is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "DnaDataComment field found, but no details are included."));
               }
               else
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-067 - If InstrumentModel is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Ok, ""));
               }
          }
          /// <summary>
          /// R-068 walks every locus in LociInformation, so the rule records nothing for blocks
          /// without loci, such as mtDNA blocks.
          /// </summary>
          void R068_LocusCategory_Other_Details_In_DnaDataComment_Field()
          {
               List<LocusCategory> locusCategorys = new List<LocusCategory>();
               LociInformation? lociInformation = GetElementByType<LociInformation>();
               if (lociInformation == null) { return; }
               // Loci without a LocusHeader, or headers without a LocusCategory, are skipped
               // silently. Only categories found this way are checked for "Other".
               foreach (Element locusInfo in lociInformation.Elements)
               {
                    var locusheader = locusInfo.GetElementByType<DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.LocusHeader>();
                    if (locusheader != null)
                    {
                         var locusCategory = locusheader.GetElementByType<LocusCategory>();

                         if (locusCategory != null)
                         {
                              locusCategorys.Add(locusCategory);

                         }

                    }

               }
               foreach (var locusCategory in locusCategorys)
               {
                    if (locusCategory.Value.Equals("Other"))
                    {
                         DnaDataComment? comment = GetElementByType<DnaDataComment>();
                         if (comment == null)
                         {
                              // As with certifications, each "Other" category carries its own
                              // result. Two "Other" loci with no comment give two violations.
                              locusCategory.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-068 - If LocusCategory is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "LocusCategory is Other but no DnaDataComment field found."));
                         }
                         else if (string.IsNullOrEmpty(comment.Value))
                         {
                              locusCategory.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-068 - If LocusCategory is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Error, "DnaDataComment field found, but no details are included."));
                         }
                         else
                         {
                              locusCategory.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-068 - If LocusCategory is \"Other\", then DnaDataComment must exist, cannot be null or zero-length string, and must contain text since details shall be included in the DnaDataComment field.", eResult.Ok, ""));
                         }
                    }
               }
          }

          void R099_DnaTypingTechnology_mtDna_LociInformation_Invalid()
          {
               DnaTypingTechnology? dtech = GetElementByType<DnaTypingTechnology>();

               if (dtech == null) { return; }
               if (!dtech.Value.Equals("mtDNA")) { return; }

               // This rule and R-053 together mean an mtDNA block must hold MitoFragments and must
               // not hold LociInformation. A block with both fields gets a PASS from R-053 and a
               // VIOLATION here.
               if (GetElementByType<LociInformation>() != null)
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-099 - When DNA typing technology is \"mtDNA\", then LociInformation is not a valid field in DnaDataBlock", eResult.Error, "DnaTypingTechnology is mtDNA; LociInformation field not valid."));
               }
               else
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-099 - When DNA typing technology is \"mtDNA\", then LociInformation is not a valid field in DnaDataBlock", eResult.Ok, ""));
               }
          }

          void R100_DnaTypingTechnology_STR_MitoFragments_Invalid()
          {
               DnaTypingTechnology? dtech = GetElementByType<DnaTypingTechnology>();

               if (dtech == null) { return; }
               if (!dtech.Value.Equals("STR")) { return; }

               // This rule mirrors R-099 for STR. Together with R-052 it requires LociInformation
               // and forbids MitoFragments, so a block with both fields gets one PASS and one
               // VIOLATION.
               if (GetElementByType<MitoFragments>() != null)
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-100 - When DNA typing technology is \"STR\", then MitoFragments is not a valid field in DnaDataBlock", eResult.Error, "DnaTypingTechnology is STR; MitoFragments field not valid."));
               }
               else
               {
                    Results.Add(new Result(eLevel.L2, "Quality Check Plan R-100 - When DNA typing technology is \"STR\", then MitoFragments is not a valid field in DnaDataBlock", eResult.Ok, ""));
               }
          }

          /// <summary>
          /// R-352 is reported at ERROR level, unlike the other rules in this block, which use
          /// DEFECT.
          /// </summary>
          void R352_MitoPolymorphismSite_Unique_in_DnaDataBlock()
          {
               MitoFragments? mitoFragments = GetElementByType<MitoFragments>();
               if (mitoFragments == null) { return; }

               // A null list ends the rule with no result at all. The block then records neither a
               // PASS nor a VIOLATION for R-352.
               List<MitoFragment>? mitoFragmentList = mitoFragments.GetElementsByType<MitoFragment>(false);
               if (mitoFragmentList == null) { return; }

               List<string> polymorphismStringList = new List<string>();

               foreach (MitoFragment mitoFragment in mitoFragmentList)
               {
                    // Every MitoPolymorphism of the fragment is read here, and the site of each
                    // one enters the uniqueness check.
                    List<MitoPolymorphism>? mitoPolymorphisms = mitoFragment.GetElementsByType<MitoPolymorphism>(false);
                    foreach (MitoPolymorphism mitoPolymorphism in mitoPolymorphisms ?? new List<MitoPolymorphism>())
                    {
                         MitoPolymorphismSite? mitoPolymorphismSite = mitoPolymorphism.GetElementByType<MitoPolymorphismSite>();
                         if (mitoPolymorphismSite != null)
                         {
                              // Duplicates are found with exact, case-sensitive string comparison
                              // of the site text, so "73" and " 73" count as different sites. The
                              // first occurrence of a value gets a PASS on its own site element.
                              // Each later repeat gets a VIOLATION on that site and a separate
                              // VIOLATION on the block. For example, sites "73", "263", "73" give
                              // PASS, PASS, VIOLATION on the sites plus one block-level violation.
                              // Three copies of one value would give two block-level violations.
                              if (polymorphismStringList.Contains(mitoPolymorphismSite.Value))
                              {
                                   mitoPolymorphismSite.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-352 - MitoPolymorphismSite shall be unique in a DnaDataBlock", eResult.Error, "MitoPolymorphismSite is not unique in this DnaDataBlock."));
                                   // This block-level entry is added once per repeated value, next
                                   // to the entry on the site itself.
                                   Results.Add(new Result(eLevel.L2, "Quality Check Plan R-352 - MitoPolymorphismSite shall be unique in a DnaDataBlock", eResult.Error, "DnaDataBlock contains non unique MitoPolymorphismSite values."));
                              }
                              else
                              {
                                   polymorphismStringList.Add(mitoPolymorphismSite.Value);
                                   // The PASS only means no earlier fragment used this value. A
                                   // later fragment can still repeat it, and that repeat is
                                   // flagged on the later site, not on this one.
                                   mitoPolymorphismSite.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-352 - MitoPolymorphismSite shall be unique in a DnaDataBlock", eResult.Ok, "First offcurence of this MitoPolymorphismSite value in this DnaDataBlock. This does not mean it cannot show up again later."));
                              }
                         }
                    }
               }
          }      
     }
}
