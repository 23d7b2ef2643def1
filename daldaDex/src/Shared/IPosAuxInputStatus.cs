/*
 * Flags for two input bits, combinable as 0x03; the Ready names alias the Enabled bits.
 */
using System;

namespace daldaDex.Shared
{
    [Flags]
    public enum IPosAuxInputStatus
    {
        NoneEnabled = 0x00,
        Input1Enabled = 0x01,
        Input2Enabled = 0x02,
        Aux1Ready = Input1Enabled,
        Aux2Ready = Input2Enabled
    }
}
