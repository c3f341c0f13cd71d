/*
 * Static combat math for offline fish. CalcDamge rolls whether a bullet kills a fish outright, and
 * CalcRotateAngle returns the signed horizontal angle from one transform's facing to another's
 * position.
 */
using System;
using UnityEngine;


public static class CalcSupporter
{
    public static bool CalcDamge(OfflineFish fish, FishItem fishConfig, BulletItem bulletItem, out int Damge)
    {
        // Kill chance = (chance/100)^(lifeLeft/life) × aim/100. For example, chance 50, full life
        // and aim 80 give 0.5 × 0.8 = 0.4. As life drops toward 0 the power goes to 1, so the
        // chance approaches aim/100.
        var rate = Mathf.Pow((float)fishConfig.chance / 100, (float)fish.LifeValue / (float)fishConfig.life) * bulletItem.aim / 100;
        var dice = UnityEngine.Random.Range(0f, 1f);
        if (dice < rate)
        {
            Damge = fish.LifeValue;
            return true;
        }
        else
        {
            Damge = bulletItem.hurt;
            return false;
        }
    }

    public static float CalcRotateAngle(Transform target , Transform self)
    {
        var targetdir = target.position - self.position;
        targetdir = new Vector3(targetdir.x, 0, targetdir.z);
        float angle = Vector3.Angle(self.forward, targetdir);
        Vector3 perpendicular = Vector3.Cross(self.forward.normalized, targetdir.normalized).normalized;
        // The sign of the cross product's y separates the sides, so a target to the left of
        // forward comes back as a negative angle.
        angle = perpendicular.y < 0 ? -angle : angle;
        return angle;
    }
}
