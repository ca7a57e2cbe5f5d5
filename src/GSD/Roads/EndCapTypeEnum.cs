/*
 * Enumerates end cap kinds; None is 0, so an unset field reads as None.
 */
namespace GSD.Roads
{
	public enum EndCapTypeEnum
	{
		None = 0,
		WBeam = 1,
		Barrels3Static = 2,
		Barrels3Rigid = 3,
		Barrels7Static = 4,
		Barrels7Rigid = 5
	}
}
