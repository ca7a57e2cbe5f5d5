/*
 * Enumerates railing kinds, with None as 0, and which side gets them: Both, Left or Right.
 */
namespace GSD.Roads
{
	public enum RailingTypeEnum
	{
		None = 0,
		Generic1 = 1,
		Generic2 = 2,
		K_Rail = 3,
		WBeam = 4
	}
	public enum RailingSubTypeEnum
	{
		Both = 0,
		Left = 1,
		Right = 2
	}
}
