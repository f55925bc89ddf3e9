/// <summary>
/// The callable types the script compiler generates; h is a method that takes and returns nothing,
/// as a ClickDisplay callback.
/// </summary>
public static class CompilerGenerated
{
	public delegate void h();
}
