/*
 * Posts a scan's fields as a JSON object to the backend's /scan/create endpoint and ignores the
 * response.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace MadeIn.Core.Repository
{
    internal class ScanRepository
    {
        internal ScanRepository()
        { }

        /// <summary>
        /// Because this is async void, SubmitScan returns before the post finishes, and any result
        /// or error stays inside this method.
        /// </summary>
        internal async void SubmitCode(Dictionary<string, string> content)
        {
            var uri = String.Format(@"{0}/scan/create", MadeIn.Core.Constants.Settings.BackendAddress);

            try
            {
                await MadeIn.Core.REST.RestClient.POST(uri, content);
            }
            catch (TaskCanceledException)
            {

            }
            catch (Exception)
            {
                //we got an error but we dont care about it
            }
        }

    }
}
