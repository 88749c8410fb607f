using System.Net.NetworkInformation;

namespace Com.CalvaZa.AppLauncher
{
	/// <summary>
	/// Tells whether the machine has a network connection to reach update servers.
	/// </summary>
	public class InternetCS
	{
		/// <summary>
		/// True when a network interface other than loopback is up.
		/// </summary>
		public static bool IsConnectedToInternet()
		{
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (networkInterface.OperationalStatus == OperationalStatus.Up && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				{
					return true;
				}
			}
			return false;
		}
	}
}
