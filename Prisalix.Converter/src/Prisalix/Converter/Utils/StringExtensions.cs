using System.Globalization;
using System.Text;

namespace Prisalix.Converter.Utils
{
    /// <summary>
    /// This class provides string helpers.
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>
        /// Removes the accents that decompose into a letter and a mark, so "Réaumur" gives
        /// "Reaumur"; a letter such as "ø" has no decomposition and stays.
        /// </summary>
        public static string RemoveDiacritics(this string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }
    }
}
