/*
 * Sends JSON POST and form-encoded PUT requests and returns the response body as a string. It
 * returns null when the status is not a success or when an exception is thrown inside the try
 * block. Each call builds its own HttpClient over a native message handler and applies the same
 * settings: a 256000-byte response buffer limit, a 30-second timeout and an Accept header of
 * application/json.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

using ModernHttpClient;

namespace MadeIn.Core.REST
{
	public static class RestClient
	{
        public async static Task<string> POST(string url, object postObject)
        {
            string strJson = null;
            // This is built before the try block, so a null or malformed url surfaces as an
            // exception from the returned task instead of a null result.
            var uri = new Uri(url);

            // Serialization also runs outside the try. A Dictionary argument becomes a flat JSON
            // object of its keys and values.
            string useContent = Newtonsoft.Json.JsonConvert.SerializeObject(postObject);

            try
            {
                using (var client = new HttpClient(new NativeMessageHandler()))
                {
                    ConfigureHttpClient(client);

                    HttpResponseMessage response = await client.PostAsync(uri, new StringContent(useContent, Encoding.UTF8, "application/json"));

                    // A non-success status leaves strJson null, which is the same result the
                    // caller gets from a caught exception.
                    if (response.IsSuccessStatusCode)
                    {
                        strJson = await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception)
            {
            }

            return strJson;
        }

        public async static Task<string> PUT(string url, Dictionary<string, string> postObject)
        {
            string strJson = null;

            var uri = new Uri(url);

            try
            {
                using (var client = new HttpClient(new NativeMessageHandler()))
                {
                    ConfigureHttpClient(client);

                    // Pairs go into the body as URL-encoded key=value fields joined by '&',
                    // whereas POST sends a JSON body.
                    var content = new FormUrlEncodedContent(postObject);

                    HttpResponseMessage response = await client.PutAsync(uri, content);

                    if (response.IsSuccessStatusCode)
                    {
                        strJson = await response.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception)
            {
            }

            return strJson;
        }

        //Helper Method
        private static void ConfigureHttpClient(HttpClient client, bool isSecure = false, string token = "")
        {
            //HttpClient Max Buffer Size Setting
            client.MaxResponseContentBufferSize = 256000;

            //HttpClient Timeout Setting
            client.Timeout = TimeSpan.FromSeconds(30);

            //Clear default headers
            client.DefaultRequestHeaders.Accept.Clear();

            //Define accepted response type
            client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
        }

    }
}
