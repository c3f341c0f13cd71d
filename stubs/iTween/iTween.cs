// Stand-in for iTween (the iTween library, global namespace): MoveTo and ScaleTo as used by the
// game. Each call puts an iTween component on the object that animates it over frames by
// Time.deltaTime with iTween's default ease (easeOutExpo), replaces a running tween of the same
// kind there, and at the end sends the "oncomplete" method name to the object by SendMessage.
// Hashtable keys read: position, x, y, z, islocal, time (default 1 s), oncomplete.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private bool scale;
    private bool isLocal;
    private Vector3 from;
    private Vector3 to;
    private float time;
    private float elapsed;
    private string oncomplete;
    private bool done;

    public static void MoveTo(GameObject target, Hashtable args)
    {
        bool isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
        Vector3 from = isLocal ? target.transform.localPosition : target.transform.position;
        Vector3 to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
        if (args.ContainsKey("x"))
        {
            to.x = Convert.ToSingle(args["x"]);
        }
        if (args.ContainsKey("y"))
        {
            to.y = Convert.ToSingle(args["y"]);
        }
        if (args.ContainsKey("z"))
        {
            to.z = Convert.ToSingle(args["z"]);
        }
        float time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        Launch(target, false, isLocal, from, to, time, args["oncomplete"] as string);
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        Launch(target, true, true, target.transform.localScale, scale, time, null);
    }

    private static void Launch(GameObject target, bool scale, bool isLocal, Vector3 from, Vector3 to, float time, string oncomplete)
    {
        foreach (iTween running in target.GetComponents<iTween>())
        {
            if (running.scale == scale && !running.done)
            {
                running.done = true;
                Destroy(running);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.isLocal = isLocal;
        tween.from = from;
        tween.to = to;
        tween.time = time;
        tween.oncomplete = oncomplete;
    }

    private void Update()
    {
        if (done)
        {
            return;
        }
        elapsed += Time.deltaTime;
        if (elapsed < time)
        {
            float t = -Mathf.Pow(2f, -10f * elapsed / time) + 1f;
            Apply(from + (to - from) * t);
            return;
        }
        Apply(to);
        done = true;
        Destroy(this);
        if (!string.IsNullOrEmpty(oncomplete))
        {
            gameObject.SendMessage(oncomplete, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void Apply(Vector3 value)
    {
        if (scale)
        {
            transform.localScale = value;
        }
        else if (isLocal)
        {
            transform.localPosition = value;
        }
        else
        {
            transform.position = value;
        }
    }
}
