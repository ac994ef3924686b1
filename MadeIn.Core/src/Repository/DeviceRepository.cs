/*
 * Sends device notification settings to the backend's /device/notification endpoint with a
 * form-encoded PUT and discards whatever comes back.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace MadeIn.Core.Repository
{
    internal class DeviceRepository
    {
        internal DeviceRepository()
        { }

        /// <summary>
        /// Because this is async void, the caller resumes at the first await and never sees
        /// completion, the response body or a failure.
        /// </summary>
        internal async void ChangePushEnabled(Dictionary<string, string> content)
        {
            var uri = String.Format(@"{0}/device/notification", MadeIn.Core.Constants.Settings.BackendAddress);

            try
            {
                await MadeIn.Core.REST.RestClient.PUT(uri, content);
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
