/*
 * Stats declares loading player statistics through a GoogleApiClient and a boolean flag, and
 * returns a pending result.
 */
using UnityEngine;
using System;
using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        PendingResult<Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient arg_GoogleApiClient_1, global::System.Boolean arg_bool_2);
    }
}
