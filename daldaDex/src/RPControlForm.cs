using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using WebSocket4Net;

namespace daldaDex
{
	/// <summary>
	/// Developer window for the RamperPro control channel: connects, sends an RPRequest built from
	/// the chosen request and event type, and lists what the device answers.
	/// </summary>
	public partial class RPControlForm : XtraForm
	{
		private WebSocket webSocket;

		public RPControlForm()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
			foreach (var name in Enum.GetNames(typeof(WSrequestTypes)))
				cbRequestType.Properties.Items.Add(name);
			foreach (var name in Enum.GetNames(typeof(WSeventTypes)))
				cbEventType.Properties.Items.Add(name);
			cbRequestType.SelectedIndex = 0;
			cbEventType.SelectedIndex = 0;
		}

		private void btnConnectClick(object sender, EventArgs e)
		{
			if (webSocket != null)
			{
				webSocket.Close();
				return;
			}
			webSocket = new WebSocket("ws://" + RPRamperPro.RPIPAddress + "/", RPRamperPro.kControlSubProtocol);
			webSocket.Opened += (o, args) => ShowStatus("Connected to " + RPRamperPro.RPIPAddress, true);
			webSocket.Closed += (o, args) => ShowStatus("Not connected", false);
			webSocket.Error += (o, args) => ShowStatus("Error: " + args.Exception.Message, false);
			webSocket.MessageReceived += (o, args) => OnUIThread(() => meAnswers.Text += args.Message + Environment.NewLine);
			lblStatus.Text = "Connecting to " + RPRamperPro.RPIPAddress + "...";
			webSocket.Open();
		}

		private void ShowStatus(string status, bool connected)
		{
			OnUIThread(() =>
			{
				lblStatus.Text = status;
				btnConnect.Text = connected ? "Disconnect" : "Connect";
				btnSend.Enabled = connected;
				if (!connected && webSocket != null && webSocket.State != WebSocketState.Open)
					webSocket = null;
			});
		}

		/// <summary>
		/// The socket raises its events on its own thread, also after the window has closed.
		/// </summary>
		private void OnUIThread(Action action)
		{
			if (IsHandleCreated && !IsDisposed)
				BeginInvoke(action);
		}

		/// <summary>
		/// The request and event types travel as their enum numbers, which are the combo indexes.
		/// </summary>
		private void btnSendClick(object sender, EventArgs e)
		{
			var request = new RPRequest
			{
				requestType = cbRequestType.SelectedIndex.ToString(),
				eventType = cbEventType.SelectedIndex.ToString()
			};
			var json = JsonConvert.SerializeObject(request);
			meAnswers.Text += "> " + json + Environment.NewLine;
			webSocket.Send(json);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			if (webSocket != null)
				webSocket.Close();
		}
	}
}
