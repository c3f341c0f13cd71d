/*
 * A fish variant that raises "GoodsFishDeath" with its position before the base death logic runs.
 * It raises "CreateGoodsFish" after base Create, so listeners get the position the base setup
 * leaves.
 */
using SWS;
using UniRx;

public class GoodsFish : OfflineFish
{
    public override void DeathFish()
    {
        Handle("GoodsFishDeath", transform.position);
        base.DeathFish();
    }

    public override void Create(int speed, int totalLifeValue, int price, int fishId, int fishLife, PathManager path, float BirthTime, BoolReactiveProperty isShowDetail, StateID state = StateID.Init, Transition transition = Transition.Init)
    {
        base.Create(speed, totalLifeValue, price, fishId, fishLife, path, BirthTime, isShowDetail, state, transition);
        Handle("CreateGoodsFish", transform.position);
    }

}
