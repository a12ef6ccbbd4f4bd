/*
 * Platform hooks for the games client: build a platform configuration from client settings, create
 * a token client with an optional reset, fetch player stats asynchronously through a callback with
 * a status code, and set popup gravity.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using GooglePlayGames.Native;
using GooglePlayGames.Native.PInvoke;
using System;
namespace GooglePlayGames
{
    using GooglePlayGames.OurUtils;
    using UnityEngine;
    using UnityEngine.SocialPlatforms;

    internal interface IClientImpl {
        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);
        TokenClient CreateTokenClient(bool reset);
        void GetPlayerStats(System.IntPtr apiClientPtr,
                           Action<BasicApi.CommonStatusCodes, BasicApi.PlayerStats> callback);
        void SetGravityForPopups(System.IntPtr apiClient, Gravity gravity);
    }
}
