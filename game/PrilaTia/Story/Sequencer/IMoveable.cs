namespace PrilaTia.Story
{
	/// <summary>
	/// Marks what the editor may move in the scene: an object or event with a position.
	/// </summary>
	public interface ITranslationMoveable
	{
	}

	/// <summary>
	/// Marks what the editor may turn in the scene: an object or event with a rotation.
	/// </summary>
	public interface IRotationMoveable
	{
	}
}
