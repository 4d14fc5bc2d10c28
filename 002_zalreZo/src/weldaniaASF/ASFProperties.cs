/*
 * Converts between a shared user rating value and a 0 to 5 star count: the table gives the value
 * written for each star count, and RatingValueToStars sorts any value read back into stars.
 */
namespace weldaniaASF
{
    public class ASFProperties
    {
        // XPlayer/WMP: 1_star   25_stars  50_stars  75_stars 99_stars

        public static int[] RatingStarsToValue = new int[] { 0, 1, 25, 50, 75, 99 };

        /// <summary>
        /// Values below 1 give 0 stars, 60 falls in 50 to 74 and gives 3, and anything from 99 up
        /// gives 5, so each table value maps back to its own index.
        /// </summary>
        public static int RatingValueToStars(int prmValue)
        {
            int functionReturnValue = 0;

            if (prmValue >= 1 && prmValue < 25)
            {
                functionReturnValue = 1;
            }
            else if (prmValue >= 25 && prmValue < 50)
            {
                functionReturnValue = 2;
            }
            else if (prmValue >= 50 && prmValue < 75)
            {
                functionReturnValue = 3;
            }
            else if (prmValue >= 75 && prmValue < 99)
            {
                functionReturnValue = 4;
            }
            else if (prmValue >= 99)
            {
                functionReturnValue = 5;
            }

            return functionReturnValue;
        }

        public ASFProperties() { }
    }
}
