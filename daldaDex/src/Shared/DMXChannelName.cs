namespace daldaDex.Shared
{
using daldaDex.Annotations;
using Newtonsoft.Json.Linq;

/// <summary>
/// DMX channel.
/// </summary>
public class DMXChannelName
{
    /// <summary>
    /// Gets or sets the DMX channel. Ranges from 1 to 16 (default).
    /// </summary>
    [UsedImplicitly]
    public ushort DMXChannel { get; set; }

    /// <summary>
    /// Gets or sets the DMX channel's override name. For the Event Maker UI, it displays instead of the default name: DMX Channel X.
    /// </summary>
    [UsedImplicitly]
    public string ChannelName { get; set; }

    /// <summary>
    /// Decodes a JSON object.
    /// </summary>
    /// <param name="obj">JSON object.</param>
    public void FromJson(JObject obj)
    {
        // Keys that are missing leave the current values unchanged.
        DMXChannel = Global.DecodeJson(obj, "DMXChannel", DMXChannel);
        ChannelName = Global.DecodeJson(obj, "ChannelName", ChannelName);
    }

    /// <summary>
    /// Encodes a JSON object.
    /// </summary>
    /// <returns>JSON object.</returns>
    public JObject ToJson()
    {
        var obj = new JObject();
        obj.Add(new JProperty("DMXChannel", DMXChannel));
        obj.Add(new JProperty("ChannelName", ChannelName));
        return obj;
    }
}
}
