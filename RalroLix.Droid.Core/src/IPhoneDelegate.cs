/*
 * Callbacks over a call's lifetime: started with info and flags, connected, and ended with a
 * record and error details.
 */
namespace RalroLix.Droid.Core
{
    using System.Collections.Generic;

    public interface IPhoneDelegate
    {
        void CallStartedWithParams(IDictionary<string, string> info, bool incoming, bool fromTaskRouter);

        void CallConnected();

        void CallEndedWithRecord(CallRecordViewModel record, int errorCode, string errorMessage);
    }
}
