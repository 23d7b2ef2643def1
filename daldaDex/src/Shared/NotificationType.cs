namespace daldaDex.Shared
{
    /// <summary>
    /// Payload of a "SettingsChanged" notification that says what changed.
    /// </summary>
    public enum NotificationType
    {
        SettingsImported = 0x01,
    }
}
