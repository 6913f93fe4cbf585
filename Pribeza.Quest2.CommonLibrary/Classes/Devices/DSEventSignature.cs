/*
 * Describes a remote endpoint by channel, host, port and object path, and composes it into a URI
 * either by host name or by IP address.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes.Devices
{
	/// <summary>
	/// Summary description for DSEventSignature.
	/// </summary>
	[Serializable]
	public class DSEventSignature
	{
		public string URI
		{
			get
			{
				return string.Format("{0}://{1}:{2}/{3}", this.channel_name, this.host_name, this.channel_port, this.obj_uri);
			}
		}

		public string URI_IP
		{
			get
			{
				return string.Format("{0}://{1}:{2}/{3}", this.channel_name, this.host_ip, this.channel_port, this.obj_uri);
			}
		}

		/// <summary>
		/// Marked obsolete with the error flag, so any code that reads this property fails to
		/// compile.
		/// </summary>
		[Obsolete("Error!!!", true)]
		public string URI_LocalhostCheck
		{
			get
			{
				string name = System.Net.Dns.GetHostName();
				if(name == this.host_name)
					return string.Format("{0}://localhost:{1}/{2}", this.channel_name, this.channel_port, this.obj_uri);
				else
					return URI;
			}
		}

		public string obj_uri = "";
		public string channel_name = "";
		public int channel_port = -1;
		public string host_name = "";
		public string host_ip = "";
		
		public DSEventSignature()
		{
		}
	}
}
