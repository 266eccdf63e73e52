/*
 * Two zone locations, GEAR and OPERATOR, with explicit values 1 and 2.
 */
namespace PressEditor
{
    public enum EZoneLocation
	{
		GEAR = 1,
		OPERATOR = 2
	}
}
