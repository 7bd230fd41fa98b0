#pragma warning disable 1591

namespace Alnotor.Compact.Core.Zebra.MC36 {
	
	
	/// <summary>
	///  Wrapper class for the resource file obtained from the actual project before
	///  the binding project was generated.
	///  This can be used during the build of the binding project in case the API
	///  definition contain references to the constants defined in the R file.
	///  E.g. If the jar file contains a constants style 'resource.R' can be used to
	///  fill out the default value in the 'def' file as it is stored in this file.
	///  
	///  To assist in the generation the project from which the resource file is obtained
	///  is stored away alongside the actual resource file. 
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
