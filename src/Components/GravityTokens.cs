using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace LanraVex.Modules.LanraVexGallery
{
    /// <summary>
    /// Finds the tokens of a template. Tokens are written in square brackets: prefixed ones such
    /// as [AW:CATEGORYTITLE] or [META:/TITLE] are listed whole, plain ones such as [PAGE_LINKS]
    /// by their name.
    /// </summary>
    public static class GravityTokens
    {
        private static readonly Regex TokenPattern = new Regex(@"\[(?:(?<prefixed>(?:AW|META):[^\[\]\s]+)|(?<plain>[A-Z][A-Z0-9_]*))\]", RegexOptions.Compiled);

        /// <summary>
        /// Adds each token found in the template to the list, once.
        /// </summary>
        public static void ScanTemplateGravitiyGalleryTokens(string template, ref List<string> tokens)
        {
            foreach (Match match in TokenPattern.Matches(template))
            {
                var token = match.Groups["prefixed"].Success ? "[" + match.Groups["prefixed"].Value + "]" : match.Groups["plain"].Value;
                if (!tokens.Contains(token))
                {
                    tokens.Add(token);
                }
            }
        }
    }
}
