// Stand-in for the in-app purchase bridge (billing service): nothing here ever reports a purchase.
// Only a test's own assignment sets BuySuccess/BuyID.
public static class AppStore
{
    public static bool buying, BuySuccess, ReStore, GoOnFail_on, CheckNet_on;
    public static int BuyID;
}
