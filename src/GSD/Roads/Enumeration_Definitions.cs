/*
 * Enumerates the three axes X, Y, Z and the kinds of road update.
 */
namespace GSD.Roads
{
	public enum AxisTypeEnum
	{
		X = 0,
		Y = 1,
		Z = 2
	}
	public enum RoadUpdateTypeEnum
	{
		Full = 0,
		Intersection = 1,
		Railing = 2,
		CenterDivider = 3,
		Bridges = 4
	}
}
