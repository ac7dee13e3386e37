/// <summary>
/// StartApp interstitials through one lazily created instance that every caller shares.
/// </summary>
public class N_StartApp : N_Network
{
    static N_StartApp local;

    N_StartApp() : base("StartApp")
    {
    }
    public static N_StartApp Instance()
    {
        return local ??= new N_StartApp();
    }
}
