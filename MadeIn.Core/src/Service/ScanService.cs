/*
 * Combines the device id, locale and type fixed at construction with each scanned barcode and its
 * coordinates into one field set, then passes it to the repository to post.
 */
using System.Collections.Generic;
using MadeIn.Core.Model;
using MadeIn.Core.Repository;


namespace MadeIn.Core.Service
{
	public class ScanService
	{
		private ScanRepository _repo;
		private string _deviceId;
		private string _deviceLocale;
		private string _deviceType;

		public ScanService (string deviceId, string deviceLocale, string deviceType)
		{
            _repo = new ScanRepository();
            _deviceId = deviceId;
		    _deviceLocale = deviceLocale;
            _deviceType = deviceType;
		}

        /// <summary>
        /// The barcode is sent as given, since nothing here calls Barcode.IsValidGtin. Null
        /// arguments are accepted by Dictionary.Add and serialize as JSON null.
        /// </summary>
        public void SubmitScan(string barcode, string scanLat, string scanLong)
        {
            var content = new Dictionary<string, string>();
            content.Add("device_id", _deviceId);
            content.Add("device_locale", _deviceLocale);
            content.Add("device_type", _deviceType);
            content.Add("scan_ean", barcode);
            content.Add("scan_lat", scanLat);
            content.Add("scan_long", scanLong);
            
            _repo.SubmitCode(content);
        }
    }
}
