/*
 * Hands out actors by type from the array given to Initialize, caching each one under the type it
 * was first requested as. CallActorMethod looks an actor up the same way and invokes a named
 * public method on it by reflection.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class ActorModel
{

    private List<Actor> actorList;

    //actors cached for next time to use;
    private Dictionary<Type, Actor> actorDict;

    public ActorModel()
    {

    }
    
    public void Initialize(Actor [] actors)
    {
        // A null array leaves both collections unset, and GetActor reads them unguarded, so
        // Initialize needs a real array first.
        if(actors == null)
        {
            return;
        }
        actorDict = new Dictionary<Type, Actor>();
        actorList = actors.ToList();
    }

    public T GetActor<T>() where T : Actor
    {
        Type type = typeof(T);
        if (actorDict.ContainsKey(type))
        {
            return actorDict[type] as T;
        }
        else
        {
            // The list is scanned in order, and the first actor assignable to T is cached under T.
            // It also leaves the list, so a later request for a different type cannot return it.
            for (int i = 0; i < actorList.Count; i++)
            {
                T actor = actorList[i] as T; 
                if (actor != null)
                {
                    actorDict.Add(type, actorList[i]);
                    actorList.RemoveAt(i);
                    return actor;
                }
            }
            return null;
        }      
    }

    public void CallActorMethod<T>(string methodName, params object[] para) where T : Actor
    {
        T actor = GetActor<T>();
        if (actor == null)
        {
            Debug.Log(typeof(T) + "Actor is not exist.");
            return;
        }

        // GetMethod matches public methods by name only. An unknown name is silently ignored, and
        // arguments that do not fit make Invoke throw.
        System.Reflection.MethodInfo method = actor.GetType().GetMethod(methodName);
        if (null != method)
        {
            method.Invoke(actor, para);
        }
    }
}
