using Ganss.Xss;
using Microsoft.AspNetCore.Components;

namespace veltaren.dk.BlazorUI.Helpers
{
    /// <summary>
    /// Static class turning the html that users write in the text editor into markup to render.
    /// </summary>
    public static class SafeHtml
    {
        private static readonly HtmlSanitizer Sanitizer = new HtmlSanitizer();

        /// <summary>
        /// The html with scripts and other unsafe markup removed, and cut-off tags closed.
        /// </summary>
        public static MarkupString Markup(string html) => new MarkupString(Sanitizer.Sanitize(html ?? string.Empty));
    }

}
