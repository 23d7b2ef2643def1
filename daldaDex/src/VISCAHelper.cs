using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using daldaDex.Shared;

namespace daldaDex
{
	/// <summary>
	/// Finds VISCA cameras on the serial ports and holds one Camera per port that answers.
	/// </summary>
	public static class VISCAHelper
	{
		/// <summary>
		/// An extra port path to scan, e.g. the camera stand-in's pseudo-terminal, which GetPortNames does not list.
		/// </summary>
		public const string kVISCASerialPort = "VISCASerialPort";

		public static readonly List<Camera> CameraList = new List<Camera>();

		public static event Action<Camera> CameraFound;

		/// <summary>
		/// Sends the address-set broadcast (88 30 01 FF) on every port. The last camera of a chain
		/// returns 88 30 0n FF, n being the next free address, so n - 1 cameras answered. Camera
		/// reads its port in DataReceived, so each port gets one Camera, at address 1.
		/// </summary>
		public static void DiscoverCameras()
		{
			CloseSerialPorts();

			var portNames = SerialPort.GetPortNames().ToList();
			var extraPort = SettingsStore.ReadValue(kVISCASerialPort, string.Empty);
			if (!string.IsNullOrEmpty(extraPort) && !portNames.Contains(extraPort))
				portNames.Add(extraPort);

			foreach (var portName in portNames)
			{
				var port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One) { ReadTimeout = 500, WriteTimeout = 500 };
				try
				{
					port.Open();
					var buffer = new byte[] { 0x88, 0x30, 0x01, 0xFF };
					LogHelper.SendMsg(string.Format("VISCA({0}) send: {1}", portName, ByteStr(buffer)));
					port.Write(buffer, 0, buffer.Length);

					var reply = new List<byte>();
					while (reply.Count < 16 && (reply.Count == 0 || reply[reply.Count - 1] != 0xFF))
						reply.Add((byte)port.ReadByte());
					LogHelper.SendMsg(string.Format("VISCA({0}) recv: {1}", portName, ByteStr(reply.ToArray())));

					if (reply.Count == 4 && reply[0] == 0x88 && reply[1] == 0x30 && reply[2] > 1)
					{
						LogHelper.SendMsg(LogMsgType.Blue, string.Format("VISCA({0}): {1} camera(s) found", portName, reply[2] - 1));
						var camera = new Camera(port, 1);
						RaiseDataReceivedOnMono(port);
						CameraList.Add(camera);
						if (CameraFound != null) CameraFound(camera);
						continue;
					}
				}
				catch (Exception ex)
				{
					LogHelper.SendMsg(string.Format("VISCA({0}): no camera ({1})", portName, ex.Message));
				}
				port.Dispose();
			}
		}

		/// <summary>
		/// Mono's SerialPort never raises DataReceived, which Camera reads its replies in. On Mono a
		/// thread raises it, through Mono's own OnDataReceived, whenever bytes wait, until the port closes.
		/// </summary>
		private static void RaiseDataReceivedOnMono(SerialPort port)
		{
			var onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
			if (Type.GetType("Mono.Runtime") == null || onDataReceived == null) return;
			new Thread(() =>
			{
				try
				{
					while (port.IsOpen)
					{
						if (port.BytesToRead > 0) onDataReceived.Invoke(port, new object[] { null });
						else Thread.Sleep(10);
					}
				}
				catch (Exception ex)
				{
					if (port.IsOpen) LogHelper.SendException("VISCA: error reading serial port", ex);
				}
			}) { IsBackground = true }.Start();
		}

		public static void CloseSerialPorts()
		{
			foreach (var camera in CameraList)
				camera.CloseSerialPort();
			CameraList.Clear();
		}

		/// <summary>
		/// Four nibbles, high first, starting at index: 0p 0q 0r 0s gives 0xpqrs.
		/// </summary>
		public static int FourBytesToInt(byte[] data, int index)
		{
			return ((data[index] & 0x0F) << 12) | ((data[index + 1] & 0x0F) << 8) | ((data[index + 2] & 0x0F) << 4) | (data[index + 3] & 0x0F);
		}

		/// <summary>
		/// Two nibbles, high first, starting at index: 0p 0q gives 0xpq.
		/// </summary>
		public static short TwoBytesToShort(byte[] data, int index)
		{
			return (short)(((data[index] & 0x0F) << 4) | (data[index + 1] & 0x0F));
		}

		public static bool IsBitSet(byte value, int bit)
		{
			return (value & (1 << bit)) != 0;
		}

		public static string ByteStr(byte[] data)
		{
			return string.Join(" ", data.Select(b => b.ToString("X2")));
		}
	}
}
