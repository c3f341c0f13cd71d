/// <summary>
/// A fire mode of the offline cannons: launched when chosen, asked to fire by the cannon, stopped
/// when another mode replaces it.
/// </summary>
public interface IFireMode
{
    /// <summary>
    /// Fires the given cannon the way this mode aims.
    /// </summary>
    void Fire(ICannon cannon);

    /// <summary>
    /// Starts the mode.
    /// </summary>
    void Launch();

    /// <summary>
    /// Stops the mode.
    /// </summary>
    void Stop();
}
