// Stand-in for the Tapdaq ad service, which is not rebuilt. Each cross-promotion ad asked for loads
// at once as a blank creative, and each report the game sends back is written with Debug.Log.
using System;
using UnityEngine;

namespace Tapdaq
{
    public static class CrossPromotion
    {
        /// <summary>
        /// Loads the ad of that name and hands it on as a blank sprite named after it.
        /// </summary>
        public static void LoadAd(string adName, Action<Sprite> loaded)
        {
            loaded(new Sprite { name = adName });
        }

        /// <summary>
        /// Reports the player's action on the ad of that name.
        /// </summary>
        public static void Report(string adName, string action)
        {
            Debug.Log("Tapdaq: " + action + " on " + adName);
        }
    }
}
