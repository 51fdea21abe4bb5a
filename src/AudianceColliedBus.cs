using UnityEngine;

/// <summary>
/// Counts the passengers who board the bus; ButtonWork and TimerCalculation read the counts.
/// </summary>
public class AudianceColliedBus : MonoBehaviour
{
    public int presentPassengerInBus;
    public int count;
    public int countPassenger;
    public int money;
    public static AudianceColliedBus agent;

    void Awake()
    {
        agent = this;
    }

    /// <summary>
    /// The passenger has reached the bus: it is hidden, not destroyed, so ButtonWork can still read its tag.
    /// </summary>
    public void YesAudianceCollied(GameObject passenger)
    {
        passenger.SetActive(false);
        presentPassengerInBus++;
        countPassenger++;
    }
}
