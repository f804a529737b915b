/*
 * Keeps an in-memory list of visited page names that only grows, and answers which one to return
 * to. Each addition also writes the whole list to the console.
 */
namespace veltaren.dk.BlazorUI.Shared
{
    public class PageHistoryState
    {
        private List<string> previousPages;

        public PageHistoryState() =>
            previousPages = new List<string>();

        public void AddPageToHistory(string PageName) 
        {
            previousPages.Add(PageName);

            Console.WriteLine("--- Start: History ---");
            foreach(var page in previousPages)
            {
                Console.WriteLine(page);
            }
            Console.WriteLine("--- End: History ---");
        }

        public string GetGoBackPage()
        {
            // With no entries this returns null; with one entry it returns that entry, since there
            // is nothing earlier.
            if (previousPages.Count <= 1)
                return previousPages.FirstOrDefault();

            // The last entry added is the current page itself, so the one before it is returned.
            return previousPages.ElementAt(previousPages.Count - 2);
        }

        public string GetGoNStepsBackPage(int steps)
        {
            if (previousPages.Count <= 1)
                return previousPages.FirstOrDefault();

            // steps counts back from the end, with the current page as step 1: for [A, B, C],
            // steps 2 gives B and steps 3 gives A. Once the list holds at least two entries, steps
            // must lie between 1 and the entry count, or ElementAt throws.
            return previousPages.ElementAt(previousPages.Count - steps);
        }

        public bool CanGoBack()
        {
            // True only with at least two entries, the same threshold at which GetGoBackPage
            // starts returning an earlier page.
            return previousPages.Count <= 1 ? false : true;
        }
    }
}
