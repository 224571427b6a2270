// Stand-in for the iTween tween library, which can't be had here: no frames are drawn, so each tween sets its end value at once; "time", "delay" and "easetype" change nothing.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    /// <summary>The vector with the axes that the hash names set to their values; the others stay.</summary>
    static Vector3 To(Vector3 from, Hashtable args)
    {
        if (args.ContainsKey("x")) from.x = Convert.ToSingle(args["x"]);
        if (args.ContainsKey("y")) from.y = Convert.ToSingle(args["y"]);
        if (args.ContainsKey("z")) from.z = Convert.ToSingle(args["z"]);
        return from;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        target.transform.position = To(target.transform.position, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        target.transform.localScale = To(target.transform.localScale, args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        target.transform.eulerAngles = To(target.transform.eulerAngles, args);
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
        target.guiTexture.color.a = Convert.ToSingle(args["alpha"]);
    }
}
