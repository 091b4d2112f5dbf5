/*
 * Loads each command-line address in turn into the IEBrowser wrapper, printing its navigation and
 * title events, then steps back once and prints the resulting history state. The wrapper gets its
 * control from CIEBrowserCtlClass.Activate before any handler is attached or any address is
 * loaded.
 */
namespace Browse
{
    using System;
    using AxIEBrowser;
    using IEBrowser;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Browse URL...");
                return 2;
            }
            AxCIEBrowserCtl browser = new AxCIEBrowserCtl();
            CIEBrowserCtlClass.Activate(browser);
            browser.BeforeNavigate += (sender, e) => Console.WriteLine("BeforeNavigate " + e.url);
            browser.NavigateComplete += (sender, e) => Console.WriteLine("NavigateComplete " + e.url);
            browser.TitleChange += (sender, e) => Console.WriteLine("TitleChange " + e.text);
            foreach (string url in args)
            {
                browser.Navigate(url);
            }
            // With addresses a, b, c the history ends at c, and GoBack moves to b, so both CanBack
            // and CanForward print True. A single address leaves nothing to go back to.
            if (browser.CanBack())
            {
                browser.GoBack();
            }
            Console.WriteLine("CurrentURL " + browser.CurrentURL);
            Console.WriteLine("HistoryLength " + browser.HistoryLength);
            Console.WriteLine("CanBack " + browser.CanBack());
            Console.WriteLine("CanForward " + browser.CanForward());
            return 0;
        }
    }
}
