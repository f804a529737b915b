/*
 * Serves the /help route as a component whose entire output is one fixed block of HTML. On
 * initialization it hands the current URI to the injected page-history service. Every render then
 * emits the constant markup in a single frame. Because the markup takes nothing from component
 * state, each render produces identical output. The search form inside it is plain HTML with no
 * handler in this class, so submitting it follows the browser's default form behavior.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Threading.Tasks;
using veltaren.dk.BlazorUI.Shared;

namespace veltaren.dk.BlazorUI.Pages
{
    /// <summary>
    /// Registers the component with the router for the /help path; without this attribute the class
    /// could only be used as a child component, not navigated to.
    /// </summary>
    [Route("/help")]
    public class Help : ComponentBase
    {
        /// <summary>
        /// Set by dependency injection before OnInitializedAsync runs, so it is already populated
        /// when initialization reads it; the setter must stay public or accessible for the
        /// injector.
        /// </summary>
        [Inject] public Shared.PageHistoryState pageHistoryState { get; set; }
        [Inject] public NavigationManager navigationManager { get; set; }
        /// <summary>
        /// Runs once per component instance before its first render completes; it contains no
        /// await, so it finishes synchronously and the history entry exists before any markup is
        /// produced.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            pageHistoryState.AddPageToHistory(navigationManager.Uri);
        }

        /// <summary>
        /// Hand-written render tree: the page is a single markup frame, so there are no elements or
        /// components for the diff to track individually.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence 0 is a literal, so the frame lines up with itself on every render; since
            // the string never changes, a re-render leaves the DOM untouched.
            builder.AddMarkupContent(0, HelpMarkup);
        }

        /// <summary>
        /// Verbatim string in which each doubled quote becomes one quote character in the HTML. It
        /// is inserted as raw markup without encoding, so it must stay well-formed for the browser
        /// to parse it as intended.
        /// </summary>
        private const string HelpMarkup = @"<main>
    <section class=""hero_single general"">
        <div class=""wrapper"">
            <div class=""container"">
                <i class=""pe-7s-help2""></i>
                <h1>VeltaRen Help Center</h1>
                <form>
                    <div id=""custom-search-input"">
                        <div class=""input-group"">
                            <input type=""text"" class=""search-query"" placeholder=""Ask a question..."">
                            <input type=""submit"" class=""btn_search"" value=""Search"">
                        </div>
                    </div>
                </form>
            </div>
        </div>
    </section>

    <div class=""container margin_60_35"">
        <div class=""row"">
            <div class=""col-lg-4 col-md-6"">
                <a class=""box_topic"" href=""#0"">
                    <span><i class=""pe-7s-wallet""></i></span>
                    <h3>Payments</h3>
                    <p>Id mea congue dictas, nec et summo mazim impedit. Vim te audiam impetus interpretaris.</p>
                </a>
            </div>
            <div class=""col-lg-4 col-md-6"">
                <a class=""box_topic"" href=""#0"">
                    <i class=""pe-7s-users""></i>
                    <h3>Account</h3>
                    <p>Id mea congue dictas, nec et summo mazim impedit. Vim te audiam impetus interpretaris.</p>
                </a>
            </div>
            <div class=""col-lg-4 col-md-6"">
                <a class=""box_topic"" href=""#0"">
                    <i class=""pe-7s-help2""></i>
                    <h3>General help</h3>
                    <p>Id mea congue dictas, nec et summo mazim impedit. Vim te audiam impetus interpretaris.</p>
                </a>
            </div>
            <div class=""col-lg-4 col-md-6"">
                <a class=""box_topic"" href=""#0"">
                    <i class=""pe-7s-global""></i>
                    <h3>International</h3>
                    <p>Id mea congue dictas, nec et summo mazim impedit. Vim te audiam impetus interpretaris.</p>
                </a>
            </div>
            <div class=""col-lg-4 col-md-6"">
                <a class=""box_topic"" href=""#0"">
                    <i class=""pe-7s-note2""></i>
                    <h3>Cancellation</h3>
                    <p>Id mea congue dictas, nec et summo mazim impedit. Vim te audiam impetus interpretaris.</p>
                </a>
            </div>
            <div class=""col-lg-4 col-md-6"">
                <a class=""box_topic"" href=""#0"">
                    <i class=""pe-7s-comment""></i>
                    <h3>Reviews</h3>
                    <p>Id mea congue dictas, nec et summo mazim impedit. Vim te audiam impetus interpretaris.</p>
                </a>
            </div>
        </div>
    </div>

    <div class=""bg_color_1"">
        <div class=""container margin_60_35"">
            <div class=""main_title_3"">
                <span><em></em></span>
                <h2>Popular articles</h2>
                <p>Cum doctus civibus efficiantur in imperdiet deterruisset.</p>
            </div>
            <div class=""list_articles add_bottom_30 clearfix"">
                <ul>
                    <li><a href=""#0""><i class=""icon_documents_alt""></i>Et dicit vidisse epicurei pri</a></li>
                    <li><a href=""#0""><i class=""icon_documents_alt""></i>Ad sit virtute rationibus efficiantur</a></li>
                    <li><a href=""#0""><i class=""icon_documents_alt""></i>Partem vocibus omittam pri ne</a></li>
                    <li><a href=""#0""><i class=""icon_documents_alt""></i>Case debet appareat duo cu</a></li>
                    <li><a href=""#0""><i class=""icon_documents_alt""></i>Impedit torquatos quo in</a></li>
                    <li><a href=""#0""><i class=""icon_documents_alt""></i>Nec omnis alienum no</a></li>
                    <li><a href=""#0""><i class=""icon_documents_alt""></i>Quo eu soleat facilisi menandri</a></li>
                    <li><a href=""#0""><i class=""icon_documents_alt""></i>Et dicit vidisse epicurei pri</a></li>
                </ul>
            </div>
        </div>
    </div>
</main>";
    }
}
