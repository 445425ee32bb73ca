/// <summary>
/// Hazard position categories numbered from zero: None is 0, HighMiddle is 4.
/// </summary>
public enum HazardGeographicCategory
{
    None,
    LowCorner,
	HighCorner,
	LowMiddle,
	HighMiddle
};
