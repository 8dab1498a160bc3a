// Stand-in for the app store's in-app purchasing service. It answers unpaid: a purchase never
// completes by itself but fails with the store's reason, and with no connection when the device is
// offline. Only a test's own call to Approve completes one. Prices are those of the catalog the game
// gives it at Initialize.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace AppStore
{
    public static class Store
    {
        static Dictionary<string, decimal> _prices = new Dictionary<string, decimal>();
        static HashSet<string> _owned = new HashSet<string>();
        static Action<string> _onPurchased;
        static Action<string, string> _onFailed;

        /// <summary>
        /// A new session with the store: the catalog's prices, nothing owned, and where to report.
        /// </summary>
        public static void Initialize(Dictionary<string, decimal> prices, Action<string> onPurchased, Action<string, string> onFailed)
        {
            _prices = prices;
            _owned = new HashSet<string>();
            _onPurchased = onPurchased;
            _onFailed = onFailed;
        }

        public static string LocalizedPrice(string productID)
        {
            return _prices[productID].ToString("C", CultureInfo.GetCultureInfo("en-US"));
        }

        public static bool Owns(string productID)
        {
            return _owned.Contains(productID);
        }

        public static void Purchase(string productID)
        {
            bool offline = Application.internetReachability == NetworkReachability.NotReachable;
            _onFailed(productID, offline ? "no connection" : "unpaid");
        }

        /// <summary>
        /// For tests only: the purchase goes through as if paid.
        /// </summary>
        public static void Approve(string productID)
        {
            _owned.Add(productID);
            _onPurchased(productID);
        }
    }
}
