/*
 * Reports a port as free when the output of netstat -a contains no ":port " text. The trailing
 * space keeps port 80 from matching ":8080".
 */
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Belvezo.Utility.Net.Socket
{
	public static class SocketHelper
	{
		/// <summary>
		/// 判断端口是否可用
		/// </summary>
		/// <param name="port"></param>
		/// <returns></returns>
		public static bool IsValidPort(int port)
		{
			using (var process = new Process())
			{
				process.StartInfo = new ProcessStartInfo("netstat", "-a");
				process.StartInfo.CreateNoWindow = true;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				process.StartInfo.RedirectStandardOutput = true;
				process.Start();
				// Output is read to the end before WaitForExit, so a full output pipe cannot block
				// the child process.
				string str = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				Regex r = new Regex(":" + port + " ");
				return !r.IsMatch(str);
			}
		}
	}
}
