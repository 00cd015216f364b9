/*
 * Stands for data with no recognised image format: it parses nothing, Test returns an empty list
 * and GetFeature returns null for every feature. Height and Width are plain properties, and which
 * constructor is used decides whether they are advertised as available features.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Images
{
    public class None : ImageClass
    {
        #region Constructor
        public None(byte[] data)
        {
            this.Data = data;
            this.Height = 0;
            this.Width = 0;
            this.DefinedDimensions = false;
        }
        public None(byte[] data, int height, int width)
        {
            this.Data = data;
            this.Height = height;
            this.Width = width;
            this.DefinedDimensions = true;
        }
        #endregion
        public None()
        {
        }

        /// <summary>
        /// Set only by constructors: true for the overload taking height and width, false for the
        /// other two.
        /// </summary>
        private readonly bool DefinedDimensions;

        #region Public Properties
        public override eImageFormat Format
        {
            get { return eImageFormat.None; }
        }

        public int Height { get; set; }

        public int Width { get; set; }
        #endregion

        #region Public Methods
        public override List<eImageFeature> GetAvailableFeatures()
        {
            // Height and Width are listed only when dimensions were given, but GetFeature still
            // returns null for them; the values are readable only through the properties.
            var features = (!this.DefinedDimensions) ? new List<eImageFeature>() : new List<eImageFeature>
            {
                eImageFeature.Height,
                eImageFeature.Width
            };
            return features;
        }

        public override uint? GetFeature(eImageFeature feat)
        {
            switch (feat)
            {
                case eImageFeature.Width:
                    return null;

                case eImageFeature.Height:
                    return null;
            }
            return null;
        }

        public override List<Result> Test(bool strict = true)
        {
            return new List<Result>();
        }
        #endregion
    }
}
