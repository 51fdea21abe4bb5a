using UnityEngine;

public class PlayAnimationFrDropingPengr : MonoBehaviour
{
    public Animator anim;
    // Use this for initialization
    void Start()
    {
        this.anim = this.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Sets the Run trigger every frame, so the animator keeps heading back to the run state.
        anim.SetTrigger("Run");
    }
}
