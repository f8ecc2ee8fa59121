using System.Text.RegularExpressions;

namespace EvteNia.Libraries.AOPLibrary
{
    /// <summary>
    /// Accepts the method names that the pattern matches; with no pattern, every name.
    /// </summary>
    public class RegExMethNameMatcher
    {
        private readonly Regex regex;

        public RegExMethNameMatcher(string pattern = "")
        {
            regex = new Regex(pattern);
        }

        public bool IsMatch(string methodName)
        {
            return regex.IsMatch(methodName);
        }
    }
}
