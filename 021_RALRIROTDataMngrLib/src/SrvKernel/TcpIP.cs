using System;
using System.Net;
using System.Net.Sockets;

namespace RALRIRO.SrvKernel.Util
{
	/// <summary>
	/// Вспомогательные функции TCP/IP.
	/// </summary>
	public static class TcpIP
	{
		/// <summary>
		/// Получить IP адрес узла по имени или строке адреса.
		/// </summary>
		/// <param name="host">DNS имя или IP адрес.</param>
		/// <param name="allowIPv6">Допускается ли адрес IPv6.</param>
		/// <param name="ip">Найденный адрес.</param>
		/// <returns>True - адрес найден.</returns>
		public static bool Resolve(string host, bool allowIPv6, ref string ip)
		{
			if (String.IsNullOrEmpty(host))
				return false;

			try
			{
				foreach (IPAddress address in Dns.GetHostAddresses(host))
				{
					if (address.AddressFamily == AddressFamily.InterNetwork ||
						(allowIPv6 && address.AddressFamily == AddressFamily.InterNetworkV6))
					{
						ip = address.ToString();
						return true;
					}
				}
			}
			catch (SocketException)
			{
			}
			return false;
		}

		/// <summary>
		/// Проверка допустимости номера TCP порта.
		/// </summary>
		public static bool ValidateTcpPort(int port)
		{
			return port > 0 && port <= 65535;
		}
	}
}
