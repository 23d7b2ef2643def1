/*
 * Seconds per minute, hour and day, plus the Unix epoch as a DateTime of unspecified kind.
 */
using System;

namespace daldaDex.Shared
{
    static class TimeHelper
    {
        public const int D_MINUTE = 60;
        public const int D_HOUR = 3600;
        public const int D_DAY = 86400;

        public static readonly DateTime UnixTimeEpoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
	}
}
