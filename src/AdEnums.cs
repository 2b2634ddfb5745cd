/// <summary>
/// Enumerations of ad settings (gender, screen placement, mockup style, month, orientation and
/// size), each numbering its values from zero.
/// </summary>
public enum AdGender
{
	UNKNOWN = 0,
	MALE,
	FEMALE,
}

public enum AdHorizontalPosition
{
	CENTER_HORIZONTAL = 0,
	LEFT,
	RIGHT,
}

public enum AdMockupStyle
{
	DARK = 0,
	LIGHT,
}

public enum AdMonth
{
	/// <summary>
	/// Months count from zero, so JANUARY is 0 and DECEMBER 11.
	/// </summary>
	JANUARY = 0,
	FEBRUARY,
	MARCH,
	APRIL,
	MAY,
	JUNE,
	JULY,
	AUGUST,
	SEPTEMBER,
	OCTOBER,
	NOVEMBER,
	DECEMBER,
}

public enum AdOrientation
{
	HORIZONTAL = 0,
	VERTICAL,
}

public enum AdSize
{
	BANNER = 0,
	IAB_MRECT,
	IAB_BANNER,
	IAB_LEADERBOARD,
	SMART_BANNER,
}

public enum AdVerticalPosition
{
	CENTER_VERTICAL = 0,
	TOP,
	BOTTOM,
}
