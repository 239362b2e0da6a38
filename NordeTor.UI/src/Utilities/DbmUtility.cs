/*
 * Maps dBm linearly to a quality percentage: -100 gives 0 and -50 gives 100, with no clamping.
 */
namespace NordeTor.UI.Utilities
{
    public static class DbmUtility
    {
      
            public static int DbmToQualityInPercentage(int dBm)
            {
                // Currently: 2 * (dBm + 100)
                return 2 * (dBm + 100);
            }

          
    }
}
