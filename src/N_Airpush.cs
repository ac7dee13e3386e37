/// <summary>
/// Airpush interstitials through one lazily created instance that every caller shares.
/// </summary>
public class N_Airpush : N_Network
{
    static N_Airpush local;

    N_Airpush() : base("Airpush")
    {
    }
    public static N_Airpush Instance()
    {
        return local ??= new N_Airpush();
    }
}
