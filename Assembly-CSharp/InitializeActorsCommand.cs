using strange.extensions.command.impl;
using UnityEngine;

/// <summary>
/// Sets up the actors of the offline game: every Actor under the given object is handed to the
/// ActorModel, injected, and then initialised, so each actor's Initialize finds the others
/// injected.
/// </summary>
public class InitializeActorsCommand : Command
{
    [Inject]
    public GameObject ActorsObj { get; set; }

    [Inject]
    public ActorModel ActorModel { get; set; }

    public override void Execute()
    {
        Actor[] actors = ActorsObj.GetComponentsInChildren<Actor>();
        ActorModel.Initialize(actors);

        foreach (Actor actor in actors)
        {
            actor.Inject();
        }
        foreach (Actor actor in actors)
        {
            actor.Initialize();
        }
    }
}
