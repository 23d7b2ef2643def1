namespace daldaDex
{
    using daldaDex.Shared;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using RestSharp;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Static connection settings shared by the whole app. The mode flags are process-wide, so
	/// changing one affects every caller that reads RPIPAddress.
	/// </summary>
	public static class RPRamperPro
	{
        private const string kRPWirelessIPAddress = "10.0.0.1";
        private const string kSSWirelessIPAddress = "192.168.50.100";
        private const string kRPWiredIPAddress = "192.168.2.146";

        /// <summary>
        /// Sub-protocol names for the preview and control channels. The two values are distinct, so
        /// each channel is told apart by its name.
        /// </summary>
        public const string kPreviewSubProtocol = "ramperpro-protocol";
        public const string kControlSubProtocol = "ramperprocontrol-protocol";

        private static bool useRPWired = false;

        static RPRamperPro()
        {
        }

        public static bool UseSSAccessPoint { get; set; }

        /// <summary>
        /// This is private and nothing shown sets it, so from outside only UseSSAccessPoint changes
        /// the address.
        /// </summary>
        private static bool UseRPWired
        {
            get { return useRPWired; }
            set
            {
                useRPWired = value;
                // Setting wired mode forces UseSSAccessPoint off, so RPIPAddress can return the
                // wired address. Setting it back to false leaves UseSSAccessPoint off, which makes
                // the device's own wireless address the result.
                if (value)
                {
                    UseSSAccessPoint = false;
                }
            }
        }

        public static string RPIPAddress
        {
            get
            {
                // A RamperProAddress setting (host or host:port) replaces the fixed addresses, e.g. 127.0.0.1.
                var address = SettingsStore.ReadValue("RamperProAddress", string.Empty);
                if (!string.IsNullOrEmpty(address)) return address;
                // The access point mode wins over every other mode, so it is tested first.
                if (UseSSAccessPoint)
                {
                    return kSSWirelessIPAddress;
                }
                else
                {
                    if (UseRPWired)
                    {
                        // Checked only after UseSSAccessPoint is false, so the wired address is
                        // used only when the access point is not selected.
                        return kRPWiredIPAddress;
                    }
                    else
                    {
                        // Used when neither the access point nor wired mode is set, which is the
                        // default since both start false.
                        return kRPWirelessIPAddress;
                    }
                }
            }
        }
    }

	/// <summary>
	/// Property names are lower case, and histogram1, histogram2 and the other fields stay untyped
	/// JArray or string values as they arrive from the device.
	/// </summary>
	public class RPImagePreview
	{
        /// <summary>
        /// Array of RPImage objects
        /// </summary>
        public List<RPImage> images { get; set; }

        /// <summary>
        /// Array of rgbl brightness values
        /// </summary>
        public JArray histogram1 { get; set; }

        /// <summary>
        /// Array of the opposite side of the stop range for rgb
        /// </summary>
        public JArray histogram2 { get; set; }

        /// <summary>
        /// List of RPRamped objects containing data for the exposure change 
        /// over time sent as a graph.
        /// </summary>
        public List<RPRamped> ramped { get; set; }
	}

	public class RPImage
	{
        /// <summary>
        /// The current exposure semi-time.
        /// </summary>
        public string Exposure { get; set; }

        /// <summary>
        /// The current ISO as a string.
        /// </summary>
        public string ISO { get; set; }

        /// <summary>
        /// Time elapsed during a timelapse, translated to hhmmss
        /// </summary>
        public string TimeElapsed { get; set; }

        /// <summary>
        /// Time left during a timelapse, translated to hhmmss
        /// </summary>
        public string TimeLeft { get; set; }

        /// <summary>
        /// Counts up for each photo during a photo/video timelapse
        /// or count down until next shot during a RampA timelapse. 
        /// </summary>
        public string NextShot { get; set; }

        /// <summary>
        /// The amount of stops it will take to ramp from starting state
        /// to finishing state.
        /// </summary>
        public string RampedStops { get; set; }

        /// <summary>
        /// The number of photos/frames in the timelapse.
        /// </summary>
        public string Shots { get; set; }

        /// <summary>
        /// Time per stop in seconds.
        /// </summary>
        public string TimePerStop { get; set; }

        /// <summary>
        /// Measured between current exposure and Time per stop.
        /// </summary>
        public string MeasuredTimePerStop { get; set; }

        /// <summary>
        /// true if stop is positive, false if negative.
        /// </summary>
        public string ChangeDirection { get; set; }

        /// <summary>
        /// name of the preview photo file, jpg.
        /// </summary>
        public string FileName { get; set; }

        public string CurrentInterval { get; set; }

        /// <summary>
        /// The remaining SD card space in GB.
        /// </summary>
        public string FreeSpace { get; set; } 
	}

	public class RPRamped
	{
        public string x_range { get; set; }

        public string y_range { get; set; }

        /// <summary>
        /// String data point X or the current estimated Exposure Change change
        /// </summary>
        public string data_points { get; set; }

        /// <summary>
        /// Elements are untyped objects, so callers must check each element's type before using it.
        /// </summary>
        public List<Object> data { get; set; }
	}

	/// <summary>
	/// A request object used in many methods.
	/// </summary>
	class RPRequest
	{
        /// <summary>
        /// A means to differentiate multiple requests.1To1 is for Ramp A requests
        /// </summary>
        public string requestType { get; set; }

        /// <summary>
        /// Event Type can be one of the following:
        /// AF, Still 1, Still 2, Video, Timelapse, TTLTest
        /// <para></para>
        /// For movie, brightness, rgb and rgbl requests the eventType is Start.
        /// hide and show is the eventType for control requests. 
        /// </summary>
        public string eventType { get; set; }
	}
}
