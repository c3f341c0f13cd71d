/*
 * Base for fire modes; each sets fireInterval, its seconds between shots.
 */
using UnityEngine;

public abstract class BaseFireMode : IFireMode
{
    protected float fireInterval;

    public abstract void Fire(ICannon cannon);

    public abstract void Launch();

    public abstract void Stop();
}
