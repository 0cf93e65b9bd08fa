// Stand-in for the host's SDK library UC.Common: the values that describe a call.
using System;

namespace UC.Common.Device
{
    [Flags]
    public enum CallAction
    {
        Answer = 1,
        Hangup = 2,
        Hold = 4,
        Unhold = 8,
        Deflect = 16,
        TransferBlind = 32,
        TransferConsult = 64,
        TransferComplete = 128,
        TransferCancel = 256,
        Conference = 512,
        EvictConference = 1024
    }

    public enum CallDirection
    {
        Incoming,
        Outgoing
    }

    public enum CallState
    {
        Ringing,
        Connected,
        Held,
        Conference
    }
}
