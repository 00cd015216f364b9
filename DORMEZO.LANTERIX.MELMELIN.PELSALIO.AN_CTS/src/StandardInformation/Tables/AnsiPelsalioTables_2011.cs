using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    /// <summary>
    /// The code tables of the 2011 edition, by name. Tables already held in <see cref="Tables"/>
    /// are the same objects, not copies; the others are built here from the codes of the table
    /// the name denotes.
    /// </summary>
    public class AnsiPelsalioTables_2011
    {
        public Table<string> AnnexD;
        public Table<string> FigureEyeAndNostrilCenterFeaturePoints;
        public Table<string> FigureFeaturePointCodesDefinedInIsoIec14496_2;
        public Table<string> Table17EyeColorCodes;
        public Table<string> Table6GeographicCoordinateDatumCodeValues;
        public Table<uint> TableAcquisitionSource;
        public List<string> TableAcquisitionSourceTypeCodesData;
        public Table<string> TableAmputationBandagedFingerprintingCodes;
        public Table<string> TableBoundaryDefinitionCodes;
        public Table<string> TableCbeffBiometricType;
        public Table<string> TableColorSpaces;
        public Table<string> TableCompressionCodes;
        public Table<string> TableDeviceMonitoringMode;
        public Table<uint> TableDnaLaboratorySetting;
        public Table<uint> TableDnaResultCodes;
        public Table<uint> TableDnaSampleCellularTypes;
        public Table<string> TableEffectiveAcquisitionSpectrumCodes;
        public Table<string> TableEfsCodesForComparisonDeterminations;
        public Table<uint> TableEfsCodesForFieldNumbersUsedForCorrespondingFeatures;
        public Table<string> TableEfsCodesForFraudTypeAssessments;
        public Table<string> TableEfsCodesForLatentSubstrates;
        public Table<string> TableEfsCodesForMethodsOfFeatureDetection;
        public Table<string> TableEfsCodesForMethodsOfLatentProcessing;
        public Table<string> TableEfsCodesForMethodsOfRidgeCounting;
        public Table<string> TableEfsCodesForMinutiaRidgeCountAlgorithms;
        public Table<string> TableEfsCodesForMinutiaTypes;
        public Table<string> TableEfsCodesForPermanentFlexionCreases;
        public Table<string> TableEfsCodesForQualityIssueTypes;
        public Table<string> TableEfsCodesForTypesOfCorrespondingPointsAndFeatures;
        public Table<uint> TableEfsCodesForTypesOfLatentMatrices;
        public Table<string> TableEfsCodesForValueAssessments;
        public Table<string> TableEfsDeltaCores;
        public Table<string> TableEfsMethodsOfDeterminingCenterPointOfReferenceLocations;
        public Table<string> TableEfsTypesOfDistinctiveFeatures;
        public Table<string> TableFacePositionValues;
        public Table<string> TableFeatureContourCodeDescriptions;
        public Table<uint> TableFingerPositionCodes;
        public Table<uint> TableFrictionRidgeImpressionTypes;
        public Table<uint> TableFrictionRidgeImpressionTypesFpOnly;
        public Table<uint> TableFrictionRidgeImpressionTypesPalmOnly;
        public Table<uint> TableFrictionRidgeImpressionTypesPlantarOnly;
        public Table<string> TableGrowthOrShrinkageCodes;
        public Table<string> TableHairColorCodes;
        public Table<string> TableImageTransformValues;
        public Table<uint> TableIrisStorageFormats;
        public Table<string> TableIsoDefinitionsOfAnthropometricLandmarks;
        public Table<string> TableIupacDnaCodes;
        public Table<string> TableJointImageSegmentsTipCodeAndFingerViewCodes;
        public Table<string> TableLateralReversalCodes;
        public Table<string> TableMissingAndDamagedEyeCodes;
        public Table<string> TableOcclusionOpacity;
        public Table<string> TableOffCenterFingerprintPositions;
        public Table<string> TablePatternClassificationCodesGeneral;
        public Table<string> TablePatternClassificationCodesSubclass;
        public Table<string> TablePatternClassificationCodesWhorl;
        public Table<string> TablePatternClassificationCodesWhorlDeltaRelationship;
        public Table<string> TableRidgeFlowMapDataRepresentationFormatOptions;
        public Table<string> TableRidgeQualityMapDataRepresentationFormatOptions;
        public Table<uint> TableSubjectAcquisitionProfile;
        public Table<string> TableSubjectFacialDescriptionCodes;
        public Table<string> TableSubjectPose;
        public List<string> TableTattooClassesAndSubclassesHumanSubClassCodes;
        public List<string> TableTattooClassesAndSubclassesAnimalSubClassCodes;
        public List<string> TableTattooClassesAndSubclassesPlantSubClassCodes;
        public List<string> TableTattooClassesAndSubclassesFlagSubClassCodes;
        public List<string> TableTattooClassesAndSubclassesObjectSubClassCodes;
        public List<string> TableTattooClassesAndSubclassesAbstractSubClassCodes;
        public List<string> TableTattooClassesAndSubclassesSymbolSubClassCodes;
        public List<string> TableTattooClassesAndSubclassesOtherSubClassCodes;
        public Table<string> TableTattooClassesAndSubclassesSubClasses;
        public Table<string> TableTattooColorCodes;
        public Table<uint> TableTieredMarkupCollectionsFrontal;
        public Table<string> TableTonalReversalCodes;
        public Table<string> TableType10ImageTypes;

        public AnsiPelsalioTables_2011()
        {
            // Held in Tables.
            AnnexD = new Table<string>(TableType.Annex, "D", Tables.RalsaviaValues2011);
            Table6GeographicCoordinateDatumCodeValues = Tables.Table6;
            TableDeviceMonitoringMode = Tables.Table5;
            TableFingerPositionCodes = Tables.Table8;
            TableJointImageSegmentsTipCodeAndFingerViewCodes = Tables.Table9;
            TableSubjectAcquisitionProfile = Tables.Table10;
            TableCompressionCodes = Tables.Table15;
            TableColorSpaces = Tables.Table16;
            Table17EyeColorCodes = Tables.Table17;
            TableFeatureContourCodeDescriptions = Tables.Table18;
            TableBoundaryDefinitionCodes = Tables.Table19;
            TableOcclusionOpacity = Tables.Table20;
            TableType10ImageTypes = Tables.Table58;
            TableFacePositionValues = Tables.Table59;
            TableSubjectPose = Tables.Table60;
            TableAcquisitionSourceTypeCodesData = Tables.Table61Data;
            TableSubjectFacialDescriptionCodes = Tables.Table62;
            TableHairColorCodes = Tables.Table63;
            TableIsoDefinitionsOfAnthropometricLandmarks = Tables.Table65;
            TableTieredMarkupCollectionsFrontal = Tables.Table66;
            TableTattooClassesAndSubclassesHumanSubClassCodes = Tables.Table67HumanSubClassCodes;
            TableTattooClassesAndSubclassesAnimalSubClassCodes = Tables.Table67AnimalSubClassCodes;
            TableTattooClassesAndSubclassesPlantSubClassCodes = Tables.Table67PlantSubClassCodes;
            TableTattooClassesAndSubclassesFlagSubClassCodes = Tables.Table67FlagSubClassCodes;
            TableTattooClassesAndSubclassesObjectSubClassCodes = Tables.Table67ObjectSubClassCodes;
            TableTattooClassesAndSubclassesAbstractSubClassCodes = Tables.Table67AbstractSubClassCodes;
            TableTattooClassesAndSubclassesSymbolSubClassCodes = Tables.Table67SymbolSubClassCodes;
            TableTattooClassesAndSubclassesOtherSubClassCodes = Tables.Table67OtherSubClassCodes;
            TableTattooClassesAndSubclassesSubClasses = new Table<string>(TableType.Table, "67", new List<List<string>>()
            {
                Tables.Table67HumanSubClassCodes, Tables.Table67AnimalSubClassCodes, Tables.Table67PlantSubClassCodes, Tables.Table67FlagSubClassCodes,
                Tables.Table67ObjectSubClassCodes, Tables.Table67AbstractSubClassCodes, Tables.Table67SymbolSubClassCodes, Tables.Table67OtherSubClassCodes
            });
            TableTattooColorCodes = Tables.Table68;
            TableImageTransformValues = Tables.Table69;
            TableEffectiveAcquisitionSpectrumCodes = Tables.Table76;
            TableMissingAndDamagedEyeCodes = Tables.Table77;
            FigureEyeAndNostrilCenterFeaturePoints = Tables.Figure13;
            FigureFeaturePointCodesDefinedInIsoIec14496_2 = Tables.Figure14;

            // Friction ridge impression types: fingers, palms and plantars; the whole table is the three together.
            TableFrictionRidgeImpressionTypesFpOnly = new Table<uint>(TableType.Table, "Friction ridge impression types (fingerprint)", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29 });
            TableFrictionRidgeImpressionTypesPalmOnly = new Table<uint>(TableType.Table, "Friction ridge impression types (palm)", new List<uint>() { 10, 11, 12, 13, 14, 15 });
            TableFrictionRidgeImpressionTypesPlantarOnly = new Table<uint>(TableType.Table, "Friction ridge impression types (plantar)", new List<uint>() { 30, 31, 32, 33, 34, 35, 36 });
            TableFrictionRidgeImpressionTypes = new Table<uint>(TableType.Table, "Friction ridge impression types", new List<List<uint>>()
            {
                TableFrictionRidgeImpressionTypesFpOnly.TableData, TableFrictionRidgeImpressionTypesPalmOnly.TableData, TableFrictionRidgeImpressionTypesPlantarOnly.TableData
            });

            TableAcquisitionSource = new Table<uint>(TableType.Table, "Acquisition source", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24 });
            TableAmputationBandagedFingerprintingCodes = new Table<string>(TableType.Table, "Amputated or bandaged codes", new List<string>() { "XX", "UP" });
            TableCbeffBiometricType = new Table<string>(TableType.Table, "CBEFF biometric type", new List<string>() { "00000000", "00000001", "00000002", "00000004", "00000008", "00000010", "00000020", "00000040", "00000080", "00000100", "00000200", "00000400", "00000800", "00001000", "00002000", "00004000", "00008000", "00010000", "00020000", "00040000", "00080000" });
            TableIrisStorageFormats = new Table<uint>(TableType.Table, "Iris storage formats", new List<uint>() { 1, 2, 3, 7 });
            TableIupacDnaCodes = new Table<string>(TableType.Table, "IUPAC DNA codes", new List<string>() { "A", "C", "G", "T", "U", "R", "Y", "K", "M", "S", "W", "B", "D", "H", "V", "N" });

            TableDnaLaboratorySetting = new Table<uint>(TableType.Table, "DNA laboratory setting", new List<uint>() { 0, 1, 2, 3, 4 });
            TableDnaResultCodes = new Table<uint>(TableType.Table, "DNA result codes", new List<uint>() { 0, 1, 2, 3 });
            TableDnaSampleCellularTypes = new Table<uint>(TableType.Table, "DNA sample cellular types", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 });

            // Extended feature set tables.
            TableEfsCodesForValueAssessments = new Table<string>(TableType.Table, "EFS codes for value assessments", new List<string>() { "VALUE", "LIMITED", "NOVALUE", "NONPRINT" });
            TableEfsCodesForFraudTypeAssessments = new Table<string>(TableType.Table, "EFS codes for fraud type assessments", new List<string>() { "ALT", "FAB", "OTH" });
            TableEfsCodesForLatentSubstrates = new Table<string>(TableType.Table, "EFS codes for latent substrates", new List<string>() { "1A", "1B", "1C", "1D", "1E", "2A", "2B", "2C", "2D", "2E", "2F", "2G", "2H", "2I", "3A", "3B", "3C", "3D", "3E", "4A", "4B", "4C", "4D", "4E", "4F" });
            TableEfsCodesForTypesOfLatentMatrices = new Table<uint>(TableType.Table, "EFS codes for types of latent matrices", new List<uint>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 });
            TableEfsCodesForMethodsOfLatentProcessing = new Table<string>(TableType.Table, "EFS codes for methods of latent processing", new List<string>() { "VIS", "LSR", "ALS", "UVR", "UVF", "CYA", "NIN", "DFO", "IND", "PHD", "SPR", "IOD", "SLV", "BLP", "MGP", "FLP", "AMB", "LCV", "DAB", "RAM", "RUV", "GEN", "SDN", "OTH" });
            TableEfsCodesForMethodsOfFeatureDetection = new Table<string>(TableType.Table, "EFS codes for methods of feature detection", new List<string>() { "AUTO", "EDIT", "MAN", "VER" });
            TableEfsCodesForMethodsOfRidgeCounting = new Table<string>(TableType.Table, "EFS codes for methods of ridge counting", new List<string>() { "A", "T", "E" });
            TableEfsCodesForMinutiaRidgeCountAlgorithms = new Table<string>(TableType.Table, "EFS codes for minutia ridge count algorithms", new List<string>() { "OCTANT", "EFTS7", "QUADRANT" });
            TableEfsCodesForMinutiaTypes = new Table<string>(TableType.Table, "EFS codes for minutia types", new List<string>() { "E", "B", "X" });
            TableEfsCodesForPermanentFlexionCreases = new Table<string>(TableType.Table, "EFS codes for permanent flexion creases", new List<string>() { "DIP", "PIP", "IP", "MCP", "DTC", "PTC", "RTC", "HYP", "WRC" });
            TableEfsCodesForQualityIssueTypes = new Table<string>(TableType.Table, "EFS codes for quality issue types", new List<string>() { "BLUR", "DISTORTION", "HIGHLIGHT", "SHADOW", "BACKGROUND", "SMUDGE", "OVERLAY", "OTHER" });
            TableEfsCodesForComparisonDeterminations = new Table<string>(TableType.Table, "EFS codes for comparison determinations", new List<string>() { "IND", "EXC", "INC" });
            TableEfsCodesForTypesOfCorrespondingPointsAndFeatures = new Table<string>(TableType.Table, "EFS codes for types of corresponding points and features", new List<string>() { "D", "P", "X", "U" });
            TableEfsCodesForFieldNumbersUsedForCorrespondingFeatures = new Table<uint>(TableType.Table, "EFS codes for field numbers used for corresponding features", new List<uint>() { 320, 321, 324, 331, 340, 341, 342, 343, 345, 373 });
            TableEfsDeltaCores = new Table<string>(TableType.Table, "EFS delta codes", new List<string>() { "L", "R", "I01", "I02", "I03", "I04", "C" });
            TableEfsMethodsOfDeterminingCenterPointOfReferenceLocations = new Table<string>(TableType.Table, "EFS methods of determining center point of reference locations", new List<string>() { "0", "1", "2" });
            TableEfsTypesOfDistinctiveFeatures = new Table<string>(TableType.Table, "EFS types of distinctive features", new List<string>() { "SCAR", "WART", "CREASE", "OTHER" });
            TableGrowthOrShrinkageCodes = new Table<string>(TableType.Table, "Growth or shrinkage codes", new List<string>() { "G", "S", "B" });
            TableLateralReversalCodes = new Table<string>(TableType.Table, "Lateral reversal codes", new List<string>() { "L", "U" });
            TableTonalReversalCodes = new Table<string>(TableType.Table, "Tonal reversal codes", new List<string>() { "N", "P" });
            TableOffCenterFingerprintPositions = new Table<string>(TableType.Table, "Off-center fingerprint positions", new List<string>() { "T", "L", "R" });
            TablePatternClassificationCodesGeneral = new Table<string>(TableType.Table, "Pattern classification codes (general class)", new List<string>() { "AU", "WU", "RS", "LS", "XX", "UP", "UC", "SR", "DR" });
            TablePatternClassificationCodesWhorl = new Table<string>(TableType.Table, "Pattern classification codes (whorl subclass)", new List<string>() { "PW", "CP", "DL", "AW" });
            TablePatternClassificationCodesSubclass = new Table<string>(TableType.Table, "Pattern classification codes (subclass)", new List<List<string>>() { new List<string>() { "PA", "TA" }, TablePatternClassificationCodesWhorl.TableData });
            TablePatternClassificationCodesWhorlDeltaRelationship = new Table<string>(TableType.Table, "Pattern classification codes (whorl-delta relationship)", new List<string>() { "I", "O", "M" });
            TableRidgeFlowMapDataRepresentationFormatOptions = new Table<string>(TableType.Table, "Ridge flow map data representation format options", new List<string>() { "UNC", "RLE" });
            TableRidgeQualityMapDataRepresentationFormatOptions = new Table<string>(TableType.Table, "Ridge quality map data representation format options", new List<string>() { "UNC", "RLE" });
        }
    }
}
