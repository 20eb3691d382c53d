// Stand-ins for the phone's app-store billing plugins (BazaarPlugin.BazaarIAB for Cafe Bazaar and
// MyketPlugin.MyketIAB for Myket). Each request is printed; the store answers unpaid: no purchase completes.
using System;

namespace BazaarPlugin
{
    public static class BazaarIAB
    {
        public static void init(string publicKey) => Console.WriteLine("Bazaar: init");

        public static void queryInventory(string[] skus) => Console.WriteLine("Bazaar: query inventory " + string.Join(", ", skus) + ": nothing bought");

        public static void purchaseProduct(string productId) => Console.WriteLine("Bazaar: purchase " + productId + ": not paid");

        public static void consumeProduct(string productId) => Console.WriteLine("Bazaar: consume " + productId + ": not owned");
    }
}

namespace MyketPlugin
{
    public static class MyketIAB
    {
        public static void init(string publicKey) => Console.WriteLine("Myket: init");

        public static void queryInventory(string[] skus) => Console.WriteLine("Myket: query inventory " + string.Join(", ", skus) + ": nothing bought");

        public static void purchaseProduct(string productId) => Console.WriteLine("Myket: purchase " + productId + ": not paid");

        public static void consumeProduct(string productId) => Console.WriteLine("Myket: consume " + productId + ": not owned");
    }
}
