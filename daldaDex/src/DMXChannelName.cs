/*
 * Pairs a DMX channel number with its display name, held in an event's channel-name list.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using daldaDex.Annotations;

namespace daldaDex
{
    public class DMXChannelName
    {
        [UsedImplicitly]
        public ushort DMXChannel { get; set; }

        [UsedImplicitly]
        public string ChannelName { get; set; }
    }
}
