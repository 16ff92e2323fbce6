/*
 * Loads player stats for a GoogleApiClient, taking a Boolean flag and returning a pending result
 * for the load.
 */
using System;
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games.Stats;

namespace Com.Google.Android.Gms.Games.Stats { 
public interface Stats {

PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats (GoogleApiClient arg_GoogleApiClient_1, Boolean arg_bool_2);
}
}
