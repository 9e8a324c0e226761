using Mirror;

public class IncrementClick : NetworkBehaviour
{
    [SyncVar]
    public int NumberOfClicks;

    // Mirror's weaver writes this property for the SyncVar; with no weaver, the class holds it.
    public int NetworkNumberOfClicks
    {
        get { return NumberOfClicks; }
        set { NumberOfClicks = value; }
    }
}
