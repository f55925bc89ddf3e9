/// <summary>
/// The callable types the script compiler generates; Callback is a method that takes and returns
/// nothing, as a ClickDisplay callback.
/// </summary>
public static class CompilerGenerated
{
	public delegate void Callback();
}
