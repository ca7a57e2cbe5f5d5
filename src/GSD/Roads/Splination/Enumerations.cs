/*
 * Enumerates collision kinds, an axis and UV repeat modes; this AxisTypeEnum has Z = 1, unlike
 * GSD.Roads.AxisTypeEnum.
 */
namespace GSD.Roads.Splination
{
	public enum CollisionTypeEnum
	{
		None = 0,
		SimpleMeshTriangle = 1,
		SimpleMeshTrapezoid = 2,
		MeshCollision = 3,
		BoxCollision = 4
	}
	public enum AxisTypeEnum
	{
		X = 0,
		Z = 1
	}
	public enum RepeatUVTypeEnum
	{
		None = 0,
		X = 1,
		Y = 2
	}
}
