/*
 * Sequential codes, not bits: SlaveTip is 3 here but 0x04 in AuxInputStatus, so don't cast between
 * them.
 */
namespace daldaDex.Shared
{
    public enum LimitSwitchInput
    {
        None = 0x00,
        MasterTip = 0x01,
        MasterRing = 0x02,
        SlaveTip = 0x03,
        SlaveRing = 0x04
    }
}
