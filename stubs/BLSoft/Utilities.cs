// Stand-in for BLSoft's Utilities, a library of the program's maker that no registry serves,
// written from its callers.
namespace BLSoft
{
    public static class Utilities
    {
        /// <summary>The English ordinal of n: 1st, 2nd, 3rd, 4th, 11th, 12th, 13th, 21st, 101st.</summary>
        public static string ThIt(int n)
        {
            string suffix = "th";
            if (n % 100 < 11 || n % 100 > 13)
            {
                switch (n % 10)
                {
                    case 1: suffix = "st"; break;
                    case 2: suffix = "nd"; break;
                    case 3: suffix = "rd"; break;
                }
            }
            return n + suffix;
        }
    }
}
