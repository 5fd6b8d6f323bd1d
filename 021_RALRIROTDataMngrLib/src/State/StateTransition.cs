/*
 * Defines the fixed order of controller states: start-up goes from Idle through Authentication and
 * QueryLastPackets to QueryLostRanges. It then cycles QueryLostRanges, SendCommands and
 * ReceiveOnlineGpsData. The table is built on the first lookup.
 */
namespace RALRIRO.TDataMngrLib.State
{
    using System.Collections.Generic;

    internal static class StateTransition
    {
        static Dictionary<TControllerState, TControllerState> dictTransition;

        static void Init()
        {
            dictTransition = new Dictionary<TControllerState, TControllerState>();
            dictTransition.Add(TControllerState.Idle, TControllerState.Authentication);
            dictTransition.Add(TControllerState.Authentication, TControllerState.QueryLastPackets);
            dictTransition.Add(TControllerState.QueryLastPackets, TControllerState.QueryLostRanges);
            dictTransition.Add(TControllerState.QueryLostRanges, TControllerState.SendCommands);
            dictTransition.Add(TControllerState.SendCommands, TControllerState.ReceiveOnlineGpsData);
            dictTransition.Add(TControllerState.ReceiveOnlineGpsData, TControllerState.QueryLostRanges);            
        }

        internal static TControllerState GetNextState(TControllerState currentState)
        {
            if (dictTransition == null)
            {
                Init();
            }

            // A state with no entry in the table, so any state other than these six, throws
            // KeyNotFoundException.
            return dictTransition[currentState];
        }
    }
}
