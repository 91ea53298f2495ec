/*
 * Maps a ModakheleLevel to the fill colour and the level label that the reports use: DANESHGAH
 * gets orange and SHAHRESTAN gets yellow.
 */
using System.Drawing;

namespace shahrestan
{
    /// <summary>
    /// An item's level of intervention, as the reports colour and name it.
    /// </summary>
    public class ResultItem
    {
        private ModakheleLevel level;

        public ResultItem(ModakheleLevel level)
        {
            this.level = level;
        }

        public Color getColor()
        {
            switch (level)
            {
                case ModakheleLevel.DANESHGAH:
                    return Color.Orange;
                case ModakheleLevel.SHAHRESTAN:
                    return Color.Yellow;
                // Every other level falls here, so any further enum value shows white until it is
                // given its own case.
                default:
                    return Color.White;
            }
        }

        public string getLevelString()
        {
            switch (level)
            {
                case ModakheleLevel.DANESHGAH:
                    return "دانشگاه";
                case ModakheleLevel.SHAHRESTAN:
                    return "شهرستان";
                default:
                    // Other levels take their label from the resource dest, matching the white
                    // colour above.
                    return Properties.Resources.dest;
            }
        }
    }
}
