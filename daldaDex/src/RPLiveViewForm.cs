/*
 * Connects a WebSocket to the RamperPro address using the preview subprotocol and shows what
 * arrives: binary data goes to pbFrame, and text goes to lblValues. The socket raises its events
 * off the UI thread, so every handler routes its control updates through OnUIThread. The one
 * button both connects and disconnects. The webSocket field is cleared in ShowStatus, not on
 * click, so a new socket is built only after the old one reports closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using WebSocket4Net;

namespace daldaDex
{
	/// <summary>
	/// Developer window for the RamperPro preview channel: binary messages are preview frames (an
	/// image file), text messages are RPImagePreview JSON whose first image's values are listed.
	/// </summary>
	public partial class RPLiveViewForm : XtraForm
	{
		private WebSocket webSocket;

		public RPLiveViewForm()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
		}

		private void btnConnectClick(object sender, EventArgs e)
		{
			// With a socket present the click means Disconnect, and the Closed event later resets
			// the field and the button.
			if (webSocket != null)
			{
				webSocket.Close();
				return;
			}
			webSocket = new WebSocket("ws://" + RPRamperPro.RPIPAddress + "/", RPRamperPro.kPreviewSubProtocol);
			webSocket.Opened += (o, args) => ShowStatus("Connected to " + RPRamperPro.RPIPAddress, true);
			webSocket.Closed += (o, args) => ShowStatus("Not connected", false);
			webSocket.Error += (o, args) => ShowError(new ErrorEventArgs { Message = args.Exception.Message });
			webSocket.MessageReceived += (o, args) => PreviewReceived(args.Message);
			webSocket.DataReceived += (o, args) => FrameReceived(args.Data);
			lblStatus.Text = "Connecting to " + RPRamperPro.RPIPAddress + "...";
			webSocket.Open();
		}

		private void PreviewReceived(string message)
		{
			try
			{
				var preview = JsonConvert.DeserializeObject<RPImagePreview>(message);
				if (preview == null || preview.images == null || preview.images.Count == 0) return;
				var image = preview.images[0];
				// Every public property of RPImage becomes one "Name: value" line, and a null
				// value shows as nothing after the colon.
				var values = string.Join(Environment.NewLine, typeof(RPImage).GetProperties().Select(p => p.Name + ": " + p.GetValue(image)));
				OnUIThread(() => lblValues.Text = values);
			}
			catch (Exception ex)
			{
				ShowError(new ErrorEventArgs { Message = ex.Message });
			}
		}

		private void FrameReceived(byte[] data)
		{
			try
			{
				// Data that is not a decodable image makes the Bitmap constructor throw, and the
				// catch turns that into a status message.
				var frame = new FrameReadyEventArgs { FrameBuffer = data, Bitmap = new Bitmap(new MemoryStream(data)) };
				OnUIThread(() => ShowFrame(frame));
			}
			catch (Exception ex)
			{
				ShowError(new ErrorEventArgs { Message = ex.Message });
			}
		}

		private void ShowFrame(FrameReadyEventArgs e)
		{
			// The old bitmap is disposed only after the new one is assigned, so the picture box
			// never holds a disposed image.
			var previous = pbFrame.Image;
			pbFrame.Image = e.Bitmap;
			if (previous != null) previous.Dispose();
		}

		private void ShowError(ErrorEventArgs e)
		{
			// An error while the socket is still open keeps the Disconnect caption and keeps the
			// socket.
			ShowStatus("Error: " + e.Message, webSocket != null && webSocket.State == WebSocketState.Open);
		}

		private void ShowStatus(string status, bool connected)
		{
			OnUIThread(() =>
			{
				lblStatus.Text = status;
				btnConnect.Text = connected ? "Disconnect" : "Connect";
				// Clearing the field only when the socket is not open lets the next click create a
				// fresh socket.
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

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// Closing raises Closed, and its status update is dropped by OnUIThread once the form
			// is disposed.
			if (webSocket != null)
				webSocket.Close();
		}
	}
}
