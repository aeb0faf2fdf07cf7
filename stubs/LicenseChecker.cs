// Stand-in for the maker's licence check, which can't be had here. It always refuses: this copy is
// neither registered nor in its trial period, and nothing may change that.
public static class LicenseChecker
{
    public static bool IsRegistered()
    {
        return false;
    }

    public static bool IsTrialPeriod()
    {
        return false;
    }
}
