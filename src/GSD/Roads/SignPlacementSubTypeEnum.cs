/*
 * Enumerates sign placement sub-types: Center is 0 and the default, then Left and Right.
 */
namespace GSD.Roads
{
	public enum SignPlacementSubTypeEnum
	{
		Center = 0,
		Left = 1,
		Right = 2
	}
}
