using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables.TableTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables
{
    /// <summary>
    /// The code tables of the 2013 edition, by name. A table the 2013 edition keeps as it was in
    /// 2011 is the 2011 object; AnsiPelsalioTableListing creates the 2011 set before this one.
    /// </summary>
    public class AnsiPelsalioTables_2013
    {
        public Table<string> AnnexD;
        public Table<string> FigureDigitalDesignationOfTheTeeth;
        public Table<string> FigureEyeAndNostrilCenterFeaturePoints;
        public Table<string> FigureFeaturePointCodesDefinedInIsoIec14496_2;
        public Table<uint> TableAcquisitionSource;
        public Table<string> TableAmputationBandagedFingerprintingCodes;
        public Table<uint> TableAudioCaptureDeviceTypeCodes;
        public Table<uint> TableAudioObjectDescriptor;
        public Table<uint> TableAudioVisualContainerCodes;
        public Table<string> TableCbeffBiometricType;
        public Table<string> TableCheiloscopicCharacterizationCodes;
        public Table<uint> TableCodecTypeCodes;
        public Table<string> TableDentalImageCodes;
        public Table<string> TableDentalSystemCodes;
        public Table<uint> TableDnaLaboratorySetting;
        public Table<uint> TableDnaResultCodes;
        public Table<uint> TableDnaSampleCellularTypes;
        public Table<string> TableEffectiveAcquisitionSpectrumCodes;
        public Table<string> TableEfsCodesForFieldNumbersUsedForFeatureColor;
        public Table<string> TableEfsCodesForMethodsOfLatentProcessing;
        public Table<string> TableEfsCodesForPermanentFlexionCreasesFingerTypeOnly;
        public Table<string> TableEfsCodesForPermanentFlexionCreasesPalmOnly;
        public Table<string> TableFacePositionValues;
        public Table<uint> TableFingerPositionCodes;
        public Table<uint> TableFingerPositionCodesPalmNoFinger;
        public Table<uint> TableFingerPositionCodesSingleFingerNoThumb;
        public Table<string> TableHairColorCodes;
        public Table<string> TableImageTransformValues;
        public Table<uint> TableIrisStorageFormats;
        public Table<string> TableIsoDefinitionsOfAnthropometricLandmarks;
        public Table<string> TableIupacDnaCodes;
        public Table<uint> TableLipPathologiesAndPeculiaritiesCodes;
        public Table<uint> TableLipPrintMediumCodes;
        public Table<uint> TableLipPrintSurfaceCodes;
        public Table<string> TableMeansOfDeterminingResolution;
        public Table<uint> TableMicrophoneTypeCodes;
        public Table<string> TableMissingAndDamagedEyeCodes;
        public Table<string> TableMorphologyPositionalNumberingCodes;
        public Table<string> TableRestorationDataGranularityCodes;
        public Table<uint> TableSpeechStyleCodes;
        public Table<string> TableSubjectPose;
        public Table<uint> TableTableEmotionalStateCodes;
        public Table<string> TableTattooClassesAndSubclassesSubClasses;
        public Table<string> TableTattooColorCodes;
        public Table<uint> TableTieredMarkupCollectionsFrontal;
        public Table<string> TableToothPermanencyCodes;
        public Table<string> TableType10ImageTypes;
        public Table<uint> TableVocalStyleCodes;

        public AnsiPelsalioTables_2013()
        {
            // Kept from 2011.
            var t2011 = AnsiPelsalioTableListing.AnsiPelsalioTables2011;
            AnnexD = t2011.AnnexD;
            FigureEyeAndNostrilCenterFeaturePoints = t2011.FigureEyeAndNostrilCenterFeaturePoints;
            FigureFeaturePointCodesDefinedInIsoIec14496_2 = t2011.FigureFeaturePointCodesDefinedInIsoIec14496_2;
            TableAmputationBandagedFingerprintingCodes = t2011.TableAmputationBandagedFingerprintingCodes;
            TableCbeffBiometricType = t2011.TableCbeffBiometricType;
            TableDnaLaboratorySetting = t2011.TableDnaLaboratorySetting;
            TableDnaResultCodes = t2011.TableDnaResultCodes;
            TableDnaSampleCellularTypes = t2011.TableDnaSampleCellularTypes;
            TableEffectiveAcquisitionSpectrumCodes = t2011.TableEffectiveAcquisitionSpectrumCodes;
            TableEfsCodesForMethodsOfLatentProcessing = t2011.TableEfsCodesForMethodsOfLatentProcessing;
            TableFacePositionValues = t2011.TableFacePositionValues;
            TableFingerPositionCodes = t2011.TableFingerPositionCodes;
            TableHairColorCodes = t2011.TableHairColorCodes;
            TableImageTransformValues = t2011.TableImageTransformValues;
            TableIrisStorageFormats = t2011.TableIrisStorageFormats;
            TableIsoDefinitionsOfAnthropometricLandmarks = t2011.TableIsoDefinitionsOfAnthropometricLandmarks;
            TableIupacDnaCodes = t2011.TableIupacDnaCodes;
            TableMissingAndDamagedEyeCodes = t2011.TableMissingAndDamagedEyeCodes;
            TableSubjectPose = t2011.TableSubjectPose;
            TableTattooClassesAndSubclassesSubClasses = t2011.TableTattooClassesAndSubclassesSubClasses;
            TableTattooColorCodes = t2011.TableTattooColorCodes;
            TableTieredMarkupCollectionsFrontal = t2011.TableTieredMarkupCollectionsFrontal;

            // Type-10 image types gain the lip and dental images.
            TableType10ImageTypes = new Table<string>(TableType.Table, "Type-10 image types", new List<List<string>>() { Tables.Table58Data, new List<string>() { "HEAD", "LIP", "EXTRAORAL", "INTRAORAL" } });

            // Acquisition source gains the audio, telephone and radio sources (radio 23 to 29).
            TableAcquisitionSource = new Table<uint>(TableType.Table, "Acquisition source", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 });

            // Friction ridge positions for the 9.342 crease rules: palm areas, and the single fingers other than thumbs.
            TableFingerPositionCodesPalmNoFinger = new Table<uint>(TableType.Table, "Friction ridge position codes (palm)", new List<uint>() { 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36 });
            TableFingerPositionCodesSingleFingerNoThumb = new Table<uint>(TableType.Table, "Friction ridge position codes (single finger, no thumb)", new List<uint>() { 2, 3, 4, 5, 7, 8, 9, 10 });
            TableEfsCodesForPermanentFlexionCreasesFingerTypeOnly = new Table<string>(TableType.Table, "EFS codes for permanent flexion creases (finger)", new List<string>() { "DIP", "PIP", "IP", "MCP" });
            TableEfsCodesForPermanentFlexionCreasesPalmOnly = new Table<string>(TableType.Table, "EFS codes for permanent flexion creases (palm)", new List<string>() { "DTC", "PTC", "RTC", "HYP", "WRC" });
            TableEfsCodesForFieldNumbersUsedForFeatureColor = new Table<string>(TableType.Table, "EFS codes for field numbers used for feature color", new List<string>() { "320", "321", "324", "331", "340", "341", "342", "343", "345", "357", "372", "373" });

            // Type-11 voice record.
            TableAudioObjectDescriptor = new Table<uint>(TableType.Table, "Audio object descriptor", new List<uint>() { 0, 1, 2, 3, 4 });
            TableAudioVisualContainerCodes = new Table<uint>(TableType.Table, "Audio visual container codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 });
            TableCodecTypeCodes = new Table<uint>(TableType.Table, "Codec type codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 });
            TableAudioCaptureDeviceTypeCodes = new Table<uint>(TableType.Table, "Audio capture device type codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            TableMicrophoneTypeCodes = new Table<uint>(TableType.Table, "Microphone type codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            TableSpeechStyleCodes = new Table<uint>(TableType.Table, "Speech style codes", new List<uint>() { 0, 1, 2, 3, 4, 5 });
            TableVocalStyleCodes = new Table<uint>(TableType.Table, "Vocal style codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7 });
            TableTableEmotionalStateCodes = new Table<uint>(TableType.Table, "Emotional state codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });

            // Type-10 lip prints.
            TableCheiloscopicCharacterizationCodes = new Table<string>(TableType.Table, "Cheiloscopic characterization codes", new List<string>() { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" });
            TableLipPrintMediumCodes = new Table<uint>(TableType.Table, "Lip print medium codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            TableLipPrintSurfaceCodes = new Table<uint>(TableType.Table, "Lip print surface codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            TableLipPathologiesAndPeculiaritiesCodes = new Table<uint>(TableType.Table, "Lip pathologies and peculiarities codes", new List<uint>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 });

            // Type-12 forensic dental and Type-13 resolution.
            FigureDigitalDesignationOfTheTeeth = new Table<string>(TableType.Figure, "Digital designation of the teeth", new List<string>()
            {
                "11", "12", "13", "14", "15", "16", "17", "18", "21", "22", "23", "24", "25", "26", "27", "28",
                "31", "32", "33", "34", "35", "36", "37", "38", "41", "42", "43", "44", "45", "46", "47", "48",
                "51", "52", "53", "54", "55", "61", "62", "63", "64", "65", "71", "72", "73", "74", "75", "81", "82", "83", "84", "85"
            });
            TableDentalImageCodes = new Table<string>(TableType.Table, "Dental image codes", new List<string>() { "EXTRAORAL", "INTRAORAL", "PANORAMIC", "BITEWING", "PERIAPICAL", "OCCLUSAL", "CEPHALOMETRIC", "OTHER" });
            TableDentalSystemCodes = new Table<string>(TableType.Table, "Dental system codes", new List<string>() { "0", "1", "2", "3", "4", "5" });
            TableMorphologyPositionalNumberingCodes = new Table<string>(TableType.Table, "Morphology positional numbering codes", new List<string>() { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            TableRestorationDataGranularityCodes = new Table<string>(TableType.Table, "Restoration data granularity codes", new List<string>() { "0", "1", "2", "3" });
            TableToothPermanencyCodes = new Table<string>(TableType.Table, "Tooth permanency codes", new List<string>() { "0", "1", "2", "3" });
            TableMeansOfDeterminingResolution = new Table<string>(TableType.Table, "Means of determining resolution", new List<string>() { "ASSUMED", "METADATA", "RULER", "FGP", "OTHER" });
        }
    }
}
