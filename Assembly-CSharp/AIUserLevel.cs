/*
 * Level variants of AIUser, picked by AIActor through the type name built from the configured
 * level. Levels 1 and 2 keep the random choice. Levels 3 to 6 first aim at the first fish in the
 * list for config ID 1 when it holds any, and otherwise fall back to the random pick.
 */
using UnityEngine;

class AIUserLevel1 : AIUser
{

}

class AIUserLevel2 : AIUser
{

}

class AIUserLevel3 : AIUser
{
    protected override Transform FindAttackFish()
    {
        if(_fishs.ContainsKey(1) && _fishs[1].Count > 0)
        {
            return _fishs[1][0];
        }
        return base.FindAttackFish();
    }
}

class AIUserLevel4 : AIUser
{
    protected override Transform FindAttackFish()
    {
        if (_fishs.ContainsKey(1) && _fishs[1].Count > 0)
        {
            return _fishs[1][0];
        }
        return base.FindAttackFish();
    }
}

class AIUserLevel5 : AIUser
{
    protected override Transform FindAttackFish()
    {
        if (_fishs.ContainsKey(1) && _fishs[1].Count > 0)
        {
            return _fishs[1][0];
        }
        return base.FindAttackFish();
    }
}

class AIUserLevel6 : AIUser
{
    protected override Transform FindAttackFish()
    {
        if (_fishs.ContainsKey(1) && _fishs[1].Count > 0)
        {
            return _fishs[1][0];
        }
        return base.FindAttackFish();
    }
}
