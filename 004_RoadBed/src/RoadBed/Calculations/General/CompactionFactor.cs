/*
 * Five compaction bands coded 0 to 4, ordered from k101_100 down to kless_090.
 */
namespace RoadBed.Calculations.General
{
	public enum CompactionFactor
	{
		k101_100 = 0,
		k101_098 = 1,
		k097_095 = 2,
		k094_090 = 3,
		kless_090 = 4
	}
}
