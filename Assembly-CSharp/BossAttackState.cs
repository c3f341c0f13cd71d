/*
 * Boss attack loop: StartAttack runs Attack after five seconds and then every five seconds until
 * StopAttack or OnDestroy cancels it.
 */
using UnityEngine;
using strange.extensions.implicitBind;

public class BossAttackState : FlappyEventView {
    /// <summary>
    /// 开始攻击（循环攻击）
    /// </summary>
    public void StartAttack() {
        InvokeRepeating("Attack", 5, 5);
    }
    private void Attack() {
        // Each attack takes a pooled effect, puts it at the boss, raises "BossAttackPlayer" and
        // moves the effect to the main camera; the MoveTo callback pools it and raises
        // "BossHitPlayer".
        GameObject skillEffect = PoolManager.Instance.GetObject("BossSkillEffect");
        skillEffect.transform.position = transform.position;
        skillEffect.name = "BossSkillEffect";
        Debug.Log("==========================================OctopusFish");



        Handle("BossAttackPlayer", null);
        var bossSkillEffect = skillEffect.GetComponent<Movement>();
        // A Movement is added only when the pooled effect has none.
        if (!bossSkillEffect) {
            bossSkillEffect = skillEffect.AddComponent<Movement>();
        }
        bossSkillEffect.MoveTo(Camera.main.transform.position, 15f, () => {
            PoolManager.Instance.HideObjet(skillEffect);
            Handle("BossHitPlayer", null);
        });
    }
    /// <summary>
    /// 停止攻击
    /// </summary>
    public void StopAttack() {
        CancelInvoke();
    }
    void OnDestroy() {
        CancelInvoke();
    }

}
