/*
 * Runs Process.Start on the given URL on a new thread so the caller is not blocked, and discards
 * any exception from creating the thread or launching.
 */
namespace DataScraper
{
    static class GlobalClass
    {

        internal static void BrowseURL(string url)
        {
            try
            {
                var getUrl = new System.Threading.Thread(() =>
                {
                    try
                    {
                        System.Diagnostics.Process.Start(url);
                    }
                    catch
                    { }
                });

                getUrl.Start();

            }
            catch
            { }
        }
     
     
     
    }
}
