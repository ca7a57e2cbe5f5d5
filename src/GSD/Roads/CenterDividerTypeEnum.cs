/*
 * Enumerates center divider kinds; None is 0, the default for an unset field.
 */
namespace GSD.Roads
{
	public enum CenterDividerTypeEnum
	{
		None = 0,
		K_Rail = 1,
		KRail_Blinds = 2,
		Wire = 3,
		Markers = 4
	}
}
