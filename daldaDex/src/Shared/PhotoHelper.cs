using System.Collections.Generic;

namespace daldaDex.Shared
{
    internal static class PhotoHelper
    {
        /// <summary>
        /// Lower-case extensions (with the dot) of the photo files cameras write: JPEG, TIFF and
        /// the common raw formats.
        /// </summary>
        public static readonly List<string> PhotoExtensions = new List<string>
        {
            ".jpg", ".jpeg", ".tif", ".tiff", ".png", ".dng", ".cr2", ".cr3", ".crw", ".nef", ".arw", ".orf", ".raf", ".rw2", ".pef", ".srw"
        };
    }
}
