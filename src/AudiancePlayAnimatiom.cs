using UnityEngine;

/// <summary>
/// On the waiting passenger: ButtonWork sets its animator's triggers.
/// </summary>
public class AudiancePlayAnimatiom : MonoBehaviour
{
    public Animator anim;
    public static AudiancePlayAnimatiom agent;

    void Start()
    {
        agent = this;
        this.anim = this.GetComponent<Animator>();
    }
}
