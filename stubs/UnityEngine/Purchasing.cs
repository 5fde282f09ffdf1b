// Stand-in for Unity's in-app purchasing (no store here): MainMenuGUI imports the namespace and calls
// nothing in it, so it holds one empty type to exist.
namespace UnityEngine.Purchasing
{
	class Placeholder
	{
	}
}
