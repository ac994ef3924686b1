/*
 * Turns a push-notification toggle into device_id and device_push fields and hands them to the
 * repository, which sends them without waiting for a result.
 */
using System.Collections.Generic;
using MadeIn.Core.Model;
using MadeIn.Core.Repository;


namespace MadeIn.Core.Service
{
	public class DeviceService
	{
		private DeviceRepository _repo;
		private string _deviceId;

		public DeviceService (string deviceId)
		{
            _repo = new DeviceRepository();
            _deviceId = deviceId;
		}

        public void UpdatePushStatus(bool pushEnabled)
        {
            var content = new Dictionary<string, string>();
            content.Add("device_id", _deviceId);
            // The backend receives the flag as the string "1" for enabled and "0" for disabled.
            if (pushEnabled == true)
            {
                content.Add("device_push", "1");
            }
            else
            {
                content.Add("device_push", "0");
            }
            _repo.ChangePushEnabled(content);
        }
    }
}
