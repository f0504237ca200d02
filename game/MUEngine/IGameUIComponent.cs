namespace MUEngine
{
    /// <summary>
    /// What the engine knows of a UI component of the game (PelvaVio.GameUIComponent).
    /// </summary>
    public interface IGameUIComponent
    {
    }
}
