/*
 * Serializable duration presets whose explicit values start at 2, so 0 matches no named member.
 */
using System;

namespace Services.Common.DateTimeTools
{
    [Serializable]
    public enum TimeDurationPreset
    {
        Day = 2,
        Week = 3,
        Month = 4,
    }
}
