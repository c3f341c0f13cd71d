/*
 * MonoBehaviour that builds one fish's state machine and drives it every frame. InitFSM creates
 * the six states on this GameObject, wires their transitions and sets the starting state. Init
 * leads to swim or crash, swim to attack or death, attack to return or death, return back to
 * attack or death, crash to death, and death back to swim. Update and PerformTransition forward to
 * the machine, so InitFSM must run before either is used.
 */
using System;
using DG.Tweening;
using SWS;
using UnityEngine;
using Random = UnityEngine.Random;
using Vector3 = UnityEngine.Vector3;


public class FishFSM : MonoBehaviour
{
    FSMSystem fsm;

    public void PerformTransition(Transition transition)
    {
        fsm.PerformTransition(transition);
    }

    public void InitFSM(StateID state)
    {
        fsm = new FSMSystem();

        InitState init = new InitState(fsm, gameObject);
        init.AddTransition(Transition.Init, StateID.Swim);
        init.AddTransition(Transition.Crash, StateID.Crash);

        AttackState attack = new AttackState(fsm, gameObject);
        attack.AddTransition(Transition.NoBlood, StateID.Death);
        attack.AddTransition(Transition.AttackComplete, StateID.Return);

        SwimState swim = new SwimState(fsm, gameObject);
        swim.AddTransition(Transition.BeHarmed, StateID.Attack);
        swim.AddTransition(Transition.NoBlood, StateID.Death);

        ReturnState returnstate = new ReturnState(fsm, gameObject);
        returnstate.AddTransition(Transition.ReturnArrive, StateID.Attack);
        returnstate.AddTransition(Transition.NoBlood, StateID.Death);

        CrashState crash = new CrashState(fsm, gameObject);
        crash.AddTransition(Transition.CrashArrive, StateID.Death);

        DeathState deathstate = new DeathState(fsm, gameObject);
        // Death is not terminal: an Init transition sends the fish back to Swim.
        deathstate.AddTransition(Transition.Init, StateID.Swim);

        fsm.AddState(init);
        fsm.AddState(attack);
        fsm.AddState(swim);
        fsm.AddState(returnstate);
        fsm.AddState(crash);
        fsm.AddState(deathstate);
        fsm.SetCurrentState(state);
    }

    public StateID GetStateID()
    {
        return fsm.CurrentStateID;
    }

    /// <summary>
    /// fsm is null until InitFSM runs, so an Update before that throws.
    /// </summary>
    void Update()
    {
        fsm.Update(gameObject);
    }
}
