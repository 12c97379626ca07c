namespace DeraggerSoftware
{
    partial class SubscriptionLicencing
    {
        private static int MAX_LICENCE_SLOTS = 510;
    }
}
