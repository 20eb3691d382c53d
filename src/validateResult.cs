/// <summary>
/// Plain field holder for a purchase check: product, kind, payload, time and status flags.
/// </summary>
public class validateResult
{
    public bool isConsumed;
    public bool isRefund;
    public string kind;
    public string payload;
    public string productid;
    public string time;
}
