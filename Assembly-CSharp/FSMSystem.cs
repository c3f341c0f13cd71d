using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A finite-state machine: states keyed by their StateID, one of them current. A transition the
/// current state does not accept is ignored.
/// </summary>
public class FSMSystem
{
    private Dictionary<StateID, FSMState> states = new Dictionary<StateID, FSMState>();

    private FSMState currentState;

    public StateID CurrentStateID
    {
        get { return currentState.ID; }
    }

    /// <summary>
    /// Adds a state; a state with the same ID replaces the one added before.
    /// </summary>
    public void AddState(FSMState state)
    {
        states[state.ID] = state;
    }

    /// <summary>
    /// Makes the state with this ID current and enters it.
    /// </summary>
    public void SetCurrentState(StateID id)
    {
        FSMState state;
        if (states.TryGetValue(id, out state))
        {
            currentState = state;
            currentState.DoBeforeEntering();
        }
    }

    /// <summary>
    /// Moves to the state that the current state names for this transition and enters it.
    /// </summary>
    public void PerformTransition(Transition transition)
    {
        StateID id;
        FSMState state;
        if (currentState == null || !currentState.TryGetOutputState(transition, out id) || !states.TryGetValue(id, out state))
        {
            return;
        }

        currentState = state;
        currentState.DoBeforeEntering();
    }

    /// <summary>
    /// One frame of the current state: it acts, then decides whether to leave.
    /// </summary>
    public void Update(GameObject self)
    {
        if (currentState == null)
        {
            return;
        }

        currentState.Act();
        currentState.Reason();
    }
}
