using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One state of an FSMSystem, acting on its own object. Each state lists the transitions it
/// accepts and the state each one leads to.
/// </summary>
public abstract class FSMState
{
    protected FSMSystem fsm;
    protected GameObject self;
    protected StateID stateID;

    private Dictionary<Transition, StateID> transitions = new Dictionary<Transition, StateID>();

    protected FSMState(FSMSystem fsm, GameObject self)
    {
        this.fsm = fsm;
        this.self = self;
    }

    public StateID ID
    {
        get { return stateID; }
    }

    /// <summary>
    /// From this state, transition leads to state id; a second call for the same transition
    /// replaces the first.
    /// </summary>
    public void AddTransition(Transition transition, StateID id)
    {
        transitions[transition] = id;
    }

    /// <summary>
    /// The state that transition leads to from here; false when this state does not accept it.
    /// </summary>
    public bool TryGetOutputState(Transition transition, out StateID id)
    {
        return transitions.TryGetValue(transition, out id);
    }

    /// <summary>
    /// Runs each time the machine enters this state.
    /// </summary>
    public virtual void DoBeforeEntering()
    {
    }

    /// <summary>
    /// Checks every frame whether the state is over and performs the transition if so.
    /// </summary>
    public abstract void Reason();

    /// <summary>
    /// Does the state's work every frame.
    /// </summary>
    public abstract void Act();
}
