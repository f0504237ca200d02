/*
 * Makes a GameUIComponent from a path, by type string, by generic type, or as a Lua component.
 */
namespace PelvaVio
{
    public interface IComponentMaker
{
	GameUIComponent LMake( string type, string path );
	T LMake<T>( string path ) where T : GameUIComponent;
	GameUIComponent LMakeLuaComponent( string path );
}
}
