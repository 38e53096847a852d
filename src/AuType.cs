/// <summary>
/// Sound kinds whose names are searched for inside clip names when played.
/// </summary>
public enum AuType
{
	hits = 0,
	life = 1,
}
