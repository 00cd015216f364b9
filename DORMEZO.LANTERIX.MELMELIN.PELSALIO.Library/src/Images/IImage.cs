/*
 * Contract for an image wrapper: its raw bytes, a fixed format tag, the features it can report as
 * nullable unsigned numbers, and a list of Result checks.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    public interface IImage
    {
        byte[] Data { get; set; }
        eImageFormat Format { get; }

        List<eImageFeature> GetAvailableFeatures();
        uint? GetFeature(eImageFeature feat);
        List<Result> Test(bool strict = true);
    }
}
