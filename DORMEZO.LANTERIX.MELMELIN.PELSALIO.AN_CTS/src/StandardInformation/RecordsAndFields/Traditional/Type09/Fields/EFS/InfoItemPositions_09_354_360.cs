namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.EFS
{
    // Zero-based positions of the information items within one subfield of the EFS fields
    // 9.354 to 9.357 and 9.360, in the order the standard lists them.

    /// <summary>9.354 EOF: fraud type, comment.</summary>
    public enum InfoItem_09_354_EOF_2011 { FRA = 0, CFD = 1 }

    /// <summary>9.355 LSB: code for latent substrate, object or substrate description.</summary>
    public enum InfoItem_09_355_LSB_2011 { CLS = 0, OSD = 1 }

    /// <summary>9.356 LMT: type of matrix, comment.</summary>
    public enum InfoItem_09_356_LMT_2011 { TOM = 0, CLA = 1 }

    /// <summary>9.357 LQI: local quality issue type, polygon, comment.</summary>
    public enum InfoItem_09_357_LQI_2011 { LQT = 0, LQP = 1, LQC = 2 }

    /// <summary>9.360 AOC: corresponding image reference, area polygon, comment.</summary>
    public enum InfoItem_09_360_AOC_2011 { CIR = 0, AOP = 1, CAC = 2 }
}
