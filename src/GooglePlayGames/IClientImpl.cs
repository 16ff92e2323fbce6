/*
 * Internal platform hooks for the client. They build a platform configuration from client
 * settings, create a token client with an optional reset, and set popup gravity.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.BasicApi.SavedGame;
using System;
using UnityEngine;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        /// <summary>
        /// Takes a native API client pointer and returns its result through the callback as a
        /// status code plus the stats.
        /// </summary>
        void GetPlayerStats(System.IntPtr apiClientPtr,
            System.Action<CommonStatusCodes, PlayerStats> callback);

        void SetGravityForPopups(System.IntPtr apiClient, Gravity gravity);
    }
}
