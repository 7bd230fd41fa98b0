namespace Alnotor
{
	public static class Common
	{
		/// <summary>
		/// Контекст Android приложения; его задаёт приложение при запуске.
		/// </summary>
		public static Android.Content.Context Context { get; set; }
	}
}
