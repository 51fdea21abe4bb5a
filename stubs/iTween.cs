// Stand-in for the iTween plug-in, which is not here: MoveTo, ScaleTo and ValueTo with the arguments
// that the scripts pass. As in iTween, each tween is a component on its object and runs frame by frame in
// game time; onupdate and oncomplete are sent by name.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType { pingPong }
    public enum EaseType { linear, easeOutBack }

    Hashtable args;
    string target;
    Vector3 from, to;
    float elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "position", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, "value", args);

    static void Launch(GameObject gameObject, string target, Hashtable args)
    {
        iTween tween = gameObject.AddComponent<iTween>();
        tween.target = target;
        tween.args = args;
    }

    void Start()
    {
        if (target == "value")
        {
            from = new Vector3(Convert.ToSingle(args["from"]), 0, 0);
            to = new Vector3(Convert.ToSingle(args["to"]), 0, 0);
        }
        else
        {
            from = target == "position" ? transform.position : transform.localScale;
            to = (Vector3)args[target];
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        // Without a time the tween ends in its first frame here; iTween defaults to one second.
        float t = Math.Min(elapsed / Convert.ToSingle(args["time"]), 1);
        Vector3 now = from + (to - from) * Ease(t);
        if (target == "position") transform.position = now;
        else if (target == "scale") transform.localScale = now;
        else gameObject.SendMessage((string)args["onupdate"], now.x);
        if (t < 1) return;
        if (Equals(args["looptype"], LoopType.pingPong))
        {
            (from, to) = (to, from);
            elapsed = 0;
            return;
        }
        Destroy(this);
        if (args["oncomplete"] is string method)
            ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(method);
    }

    float Ease(float t)
    {
        // Every ease but easeOutBack, even a missing one, is linear in this stub; iTween has more
        // curves and defaults to easeOutExpo.
        if (args["easetype"]?.ToString() != nameof(EaseType.easeOutBack)) return t;
        const float overshoot = 1.70158f;
        t -= 1;
        return t * t * ((overshoot + 1) * t + overshoot) + 1;
    }
}
