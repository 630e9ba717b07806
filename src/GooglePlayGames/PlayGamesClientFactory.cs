/*
 * Chooses the Play Games client for where the code runs: a DummyClient inside the Unity editor,
 * otherwise an AndroidClient.
 */
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    using UnityEngine;

    internal class PlayGamesClientFactory
    {
        internal static IPlayGamesClient GetPlatformPlayGamesClient()
        {
            if (Application.isEditor)
            {
                return new DummyClient();
            }
            return new AndroidClient();
        }
    }
}
